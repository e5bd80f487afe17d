// Stand-in for the Unity engine's built-in components and services (UnityEngine): colliders,
// rigidbodies, the camera and its ray, input, audio, animation, particles, vibration, GL, meshes,
// textures and sprites. None of them renders, plays or simulates: each keeps what it is told, readable
// through Unity's own members, or through one plain field where Unity has none.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>An axis-aligned box around the transform's position, for Physics.Raycast.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Collision
	{
		public Collision(GameObject gameObject) { this.gameObject = gameObject; }

		public GameObject gameObject { get; private set; }

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public float mass = 1f;
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity += force / mass * (mode == ForceMode.Impulse ? 1f : Time.deltaTime);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled box collider of an active object that the ray enters.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (BoxCollider box in EngineHost.FindAll<BoxCollider>())
			{
				if (!box.enabled)
					continue;
				Vector3 min = box.transform.position + box.center - box.size / 2f;
				Vector3 max = min + box.size;
				float near = 0f, far = float.MaxValue;
				for (int axis = 0; axis < 3; axis++)
				{
					float o = axis == 0 ? ray.origin.x : axis == 1 ? ray.origin.y : ray.origin.z;
					float d = axis == 0 ? ray.direction.x : axis == 1 ? ray.direction.y : ray.direction.z;
					float lo = axis == 0 ? min.x : axis == 1 ? min.y : min.z;
					float hi = axis == 0 ? max.x : axis == 1 ? max.y : max.z;
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = System.Math.Max(near, System.Math.Min(t1, t2));
					far = System.Math.Min(far, System.Math.Max(t1, t2));
				}
				if (near <= far && near < hitInfo.distance)
					hitInfo = new RaycastHit { collider = box, distance = near };
			}
			return hitInfo.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public int pixelWidth = 800;
		public int pixelHeight = 600;
		public RenderTexture targetTexture;

		public static Camera main
		{
			get { return EngineHost.FindAll<Camera>().Find(c => c.enabled && c.CompareTag("MainCamera")); }
		}

		/// <summary>A plain perspective projection through the pixel, from the camera's position.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float h = (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
			var local = new Vector3((2f * position.x / pixelWidth - 1f) * h * pixelWidth / pixelHeight, (2f * position.y / pixelHeight - 1f) * h, 1f);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public static class Input
	{
		internal static bool mouseDown;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	}

	public static class Handheld
	{
		public static int vibrations;

		public static void Vibrate() { vibrations++; }
	}

	public static class GL
	{
		public static bool invertCulling;

		public static void SetRevertBackfacing(bool revertBackFaces) { invertCulling = revertBackFaces; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public List<AudioClip> oneShots = new List<AudioClip>();

		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

		public void SetBool(string name, bool value) { parameters[name] = value ? 1f : 0f; }

		public bool GetBool(string name) { return GetFloat(name) != 0f; }

		public void SetFloat(string name, float value) { parameters[name] = value; }

		public float GetFloat(string name) { return parameters.TryGetValue(name, out float value) ? value : 0f; }

		/// <summary>No state machine consumes the trigger, so it stays set, readable with GetBool.</summary>
		public void SetTrigger(string name) { parameters[name] = 1f; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1f;
	}

	public class Mesh : Object
	{
		Vector3[] points = new Vector3[0];

		public Vector3[] vertices { get { return (Vector3[])points.Clone(); } set { points = (Vector3[])value.Clone(); } }

		/// <summary>Nothing is lit or drawn, so no normals are kept.</summary>
		public void RecalculateNormals() { }
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh();
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }

		/// <summary>The engine leaves the contents undefined after a resize; here they are cleared.</summary>
		public bool Resize(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
			return true;
		}

		public Color GetPixel(int x, int y) { return pixels[y * width + x]; }

		public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }

		public void Apply() { }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }

		public Rect rect { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect };
		}
	}
}
