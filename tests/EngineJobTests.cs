/*
 * Checks small scene scripts one at a time: level objects switched on by message, wave vertices,
 * the reflection camera's culling flip, a tapped fish, sprites built from textures, and the
 * SingeltonBase managers. Each test builds its objects with Make and advances the engine with
 * EngineHost.Frame, sometimes with a set frame time. Static state such as GL.invertCulling,
 * MirrorReflection.m_ReflectionTexture and the singleton instances is read back directly.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EngineJobTests : SceneTest
{
	[Fact]
	public void LevelObjectsAreSwitchedOnByName()
	{
		var invoke = Make("Invoker").AddComponent<GameObjectInvoke>();
		GameObject[] rigs = { Make("Rig1"), Make("Rig2") };
		invoke.AIRig = rigs;
		invoke.NavMesh2 = Make("NavMesh2");
		invoke.BreakableObjects = Make("Breakables");
		foreach (GameObject go in new[] { rigs[0], rigs[1], invoke.NavMesh2, invoke.BreakableObjects })
			go.SetActive(false);

		// Each message turns on only its own objects. BreakableObjects stays off until its own
		// message arrives.
		invoke.SendMessage("AIRigEnabled");
		invoke.SendMessage("NavMesh2Enabled");
		Assert.True(rigs[0].activeSelf && rigs[1].activeSelf && invoke.NavMesh2.activeSelf);
		Assert.False(invoke.BreakableObjects.activeSelf);
		invoke.SendMessage("BreakableObjectsFunc");
		Assert.True(invoke.BreakableObjects.activeSelf);
	}

	[Fact]
	public void WaveVerticesRiseAndFallAroundTheirRestHeights()
	{
		GameObject water = Make("Water");
		Mesh mesh = water.AddComponent<MeshFilter>().mesh;
		mesh.vertices = new[] { new Vector3(0f, 0f, 0f), new Vector3(1f, 2f, 0f) };
		water.AddComponent<WavesGenerator>();
		// Two 0.5 s frames make the time 0.5, then 1. Heights are rest height plus 10·sin(time),
		// and the second vertex is 3 radians ahead. At 0.5 s vertex 0 is about 4.794 and vertex 1
		// about 2 − 3.508 = −1.508. The second frame matches the formula again rather than a sum,
		// so the offsets do not build up.
		foreach (float time in new[] { 0.5f, 1f })
		{
			EngineHost.Frame(0.5f);
			Assert.Equal(10f * Mathf.Sin(time), mesh.vertices[0].y, 4);
			Assert.Equal(2f + 10f * Mathf.Sin(time + 3f), mesh.vertices[1].y, 4);
		}
	}

	[Fact]
	public void ReflectionCameraFlipsCullingAroundItsRenderIntoTheMirrorTexture()
	{
		Make("Water").AddComponent<MirrorReflection>();
		GameObject go = Make("ReflectionCamera");
		var camera = go.AddComponent<Camera>();
		go.AddComponent<ReflectionCameraControl>();
		// OnPreRender turns inverted culling on and the frame's render turns it off again. The
		// camera draws into the shared static reflection texture.
		go.SendMessage("OnPreRender");
		Assert.True(GL.invertCulling);
		EngineHost.Frame();
		Assert.False(GL.invertCulling);
		Assert.NotNull(camera.targetTexture);
		Assert.Same(MirrorReflection.m_ReflectionTexture, camera.targetTexture);

		// With the camera disabled and destroyed before it can render, culling is still left off
		// after the frame.
		camera.enabled = false;
		go.SendMessage("OnPreRender");
		Object.Destroy(go);
		EngineHost.Frame();
		Assert.False(GL.invertCulling);
	}

	[Fact]
	public void ATappedFishJumpsAndSplashes()
	{
		GameObject fish = Make("Iwasi");
		var body = fish.AddComponent<Rigidbody>();
		AudioSource[] sources = { fish.AddComponent<AudioSource>(), fish.AddComponent<AudioSource>() };
		fish.AddComponent<iwasiRigid>();
		// A tap sets the velocity to (0, 5, 2) and plays only the second of the two AudioSources.
		fish.SendMessage("OnMouseDown");
		Assert.Equal(new Vector3(0f, 5f, 2f), body.velocity);
		Assert.False(sources[0].isPlaying);
		Assert.True(sources[1].isPlaying);
	}

	[Fact]
	public void ImagesGetTheirSpritesFromTheTextures()
	{
		var images = new Image[4];
		Color[] redBelowBlue = { new Color(1f, 0f, 0f), new Color(0f, 0f, 1f) };
		for (int i = 0; i < 4; i++)
		{
			GameObject go = Make("img" + (i + 1));
			images[i] = go.AddComponent<Image>();
			var script = go.AddComponent<tempScript>();
			script.img1 = new Texture2D(512, 512);
			script.img2 = new Texture2D(1, 2);
			script.img2.SetPixels(redBelowBlue);
			script.img3 = new Texture2D(1, 2);
			script.img3.SetPixels(redBelowBlue);
			script.img4 = new Texture2D(30, 40);
		}
		// img2's object already has a 64×32 sprite and keeps that size, with a texture 64 wide.
		// The others come out 250×200, 250×200 and 30×40.
		images[1].sprite = Sprite.Create(new Texture2D(64, 32), new Rect(0f, 0f, 64f, 32f), new Vector2(0.5f, 0.5f));
		EngineHost.Frame();
		float[] sizes = { 250f, 200f, 64f, 32f, 250f, 200f, 30f, 40f };
		for (int i = 0; i < 4; i++)
		{
			Assert.Equal(sizes[2 * i], images[i].sprite.rect.width);
			Assert.Equal(sizes[2 * i + 1], images[i].sprite.rect.height);
		}
		Assert.Equal(64, images[1].sprite.texture.width);
		// SetPixels fills from the bottom row, so red sits under blue. After stretching, red stays
		// in the lower half and blue in the upper. For 64×32 that means red at (63, 15) and blue
		// at (0, 16).
		foreach (Texture2D scaled in new[] { images[1].sprite.texture, images[2].sprite.texture })
		{
			Assert.Equal(redBelowBlue[0], scaled.GetPixel(scaled.width - 1, scaled.height / 2 - 1));
			Assert.Equal(redBelowBlue[1], scaled.GetPixel(0, scaled.height / 2));
		}
	}

	[Fact]
	public void ManagersAreReachedByInstanceOrCreatedHidden()
	{
		GameObject scene = Make("Scene");
		scene.SetActive(false);
		Make("Reader", scene).AddComponent<ReadsGameManagerOnAwake>();
		GameManager placed = Make("GameManager", scene).AddComponent<GameManager>();
		scene.SetActive(true);
		EngineHost.Frame();
		// The reader asked for Instance before the placed manager's Awake, yet Instance is still
		// the placed manager rather than a new one.
		Assert.Same(placed, SingeltonBase<GameManager>.Instance);
		// No GAManager is in the scene, so Instance makes one on a hidden HideAndDontSave object.
		// A second call returns that same one.
		GAManager created = SingeltonBase<GAManager>.Instance;
		Assert.Equal(HideFlags.HideAndDontSave, created.gameObject.hideFlags);
		Assert.Same(created, SingeltonBase<GAManager>.Instance);
	}

	[Fact]
	public void ASecondGlobalManagerDestroysItselfWhileSceneDuplicatesStay()
	{
		GameObject first = Make("GameManager");
		first.AddComponent<GameManager>();
		GameObject second = Make("GameManager");
		second.AddComponent<GameManager>();
		GameObject[] scoreManagers = { Make("Score1"), Make("Score2") };
		foreach (GameObject go in scoreManagers)
			go.AddComponent<ScoreEventManager>();
		// ScoreEventManager.Instance points at the first one as soon as it is added, before any
		// frame.
		Assert.Same(scoreManagers[0].GetComponent<ScoreEventManager>(), ScoreEventManager.Instance);
		SoundManager[] sounds = { Sound(), Sound() };
		// After a frame the second GameManager and second SoundManager are destroyed, while both
		// ScoreEventManagers remain.
		EngineHost.Frame();
		Assert.True(first);
		Assert.False(second);
		Assert.True(sounds[0]);
		Assert.False(sounds[1]);
		Assert.True(scoreManagers[0] && scoreManagers[1]);
	}
}

/// <summary>A scene script that reads the GameManager before the manager's own Awake has run.</summary>
class ReadsGameManagerOnAwake : MonoBehaviour
{
	void Awake()
	{
		// The result is discarded; the call only makes Instance resolve during this Awake.
		SingeltonBase<GameManager>.Instance.GetGameState();
	}
}
