using System.Reflection;
using RAIN.Core;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and lays out, in code, the part that its job needs.</summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		EngineHost.Reset();
	}

	protected static GameObject Make(string name, GameObject parent = null, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.parent = parent == null ? null : parent.transform;
		return go;
	}

	protected static GameObject At(GameObject go, float x, float y, float z)
	{
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	protected static GameObject Player()
	{
		GameObject player = Make("Player", null, "Player");
		player.AddComponent<BoxCollider>();
		return player;
	}

	/// <summary>Three waypoints under each parent, 20 units apart.</summary>
	protected static Refrences Level()
	{
		GameObject level = Make("Level");
		level.SetActive(false);
		var refrences = level.AddComponent<Refrences>();
		refrences.RunningPointsParent = Points("Run", 0f);
		refrences.AnimalRunningPointsParent = Points("AnimalPoint", 100f);
		refrences.JetSkiMovePointsParent = Points("SkiPoint", 200f);
		level.SetActive(true);
		return refrences;
	}

	static Transform Points(string name, float z)
	{
		GameObject parent = Make(name);
		for (int i = 0; i < 3; i++)
			At(Make(name + i, parent), i * 20f, 0f, z);
		return parent.transform;
	}

	protected static AIRig Rig(GameObject agent)
	{
		return Make("AI", agent).AddComponent<AIRig>();
	}

	protected static T Memory<T>(AIRig rig, string item)
	{
		return rig.AI.WorkingMemory.GetItem<T>(item);
	}

	/// <summary>The item is cleared, so that a re-roll shows even when it picks the same point.</summary>
	protected static void Forget(AIRig rig, string item)
	{
		rig.AI.WorkingMemory.SetItem<GameObject>(item, null);
	}

	/// <summary>SoundManager with its music source and three sources of its own; each clip is named after its field.</summary>
	protected static SoundManager Sound()
	{
		GameObject go = Make("SoundManager");
		go.SetActive(false);
		go.AddComponent<AudioSource>();
		var sound = go.AddComponent<SoundManager>();
		sound.BackgroundSoundSource = Make("Background", go).AddComponent<AudioSource>();
		sound.gamePlayEffectsSource = Make("Effects", go).AddComponent<AudioSource>();
		sound.runSoundSource = Make("Run", go).AddComponent<AudioSource>();
		foreach (FieldInfo field in typeof(SoundManager).GetFields())
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(sound, new AudioClip { name = field.Name });
		go.SetActive(true);
		return sound;
	}

	protected static T Tagged<T>(string tag)
	{
		return GameObject.FindWithTag(tag).GetComponent<T>();
	}

	/// <summary>The HUD that ScoreEventManager and ScoreManager write to.</summary>
	protected static void Hud()
	{
		GameObject topCenter = Make("TopCenter", Make("Hud", null, "Hud"));
		Make("bg_Event", topCenter, "bg_Event").AddComponent<CanvasGroup>();
		Make("lbl_EventDescription", topCenter, "lbl_EventDescription").AddComponent<Text>();
		Make("lbl_PointsHUD", topCenter, "lbl_PointsHUD").AddComponent<Text>();
		Make("Manager", null, "Manager").AddComponent<ScoreEventManager>();
		EngineHost.Frame();
	}
}
