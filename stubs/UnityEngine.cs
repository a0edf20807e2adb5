// Stand-in for the Unity engine, written from the calls in src/: only the members the project calls,
// with a player loop of fixed 0.02 s frames. What the player would see or hear is printed as
// "SECONDS WORD REST". Positions add up along the parents; rotations are z angles in degrees.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float Step = 0.02f;
		public static Action<string> Print = Console.WriteLine;
		public static List<GameObject> objects = new List<GameObject>();
		public static int frame;
		static Dictionary<IEnumerator, int> routines = new Dictionary<IEnumerator, int>();
		static int level = -1;

		public static void Say (string word, string rest) { Print($"{frame * Step:0.00} {word} {rest}"); }

		public static void Reset () {
			objects.Clear();
			routines.Clear();
			frame = 0;
			level = -1;
		}

		public static void LoadAfterFrame (int n) { level = n; }

		internal static void Resume (IEnumerator routine) {
			if (routine.MoveNext()) routines[routine] = frame + (routine.Current is WaitForSeconds w ? Math.Max(1, (int)Math.Round(w.seconds / Step)) : 1);
			else routines.Remove(routine);
		}

		internal static void StopRoutine (IEnumerator routine) { routines.Remove(routine); }

		/// <summary>One frame: the behaviours there when it begins get Start before their first Update, then
		/// the coroutines that are due run.</summary>
		public static void Frame () {
			foreach (var b in objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray()) {
				if (!b.enabled || !b.gameObject.components.Contains(b)) continue;
				if (!b.started) {
					b.started = true;
					b.Call("Start", null);
				}
				b.Call("Update", null);
			}
			foreach (var routine in routines.Where(r => r.Value <= frame).Select(r => r.Key).ToArray()) Resume(routine);
			frame++;
			var load = level;
			level = -1;
			if (load >= 0) Scenes.Load(load);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t); }
		public static float Distance (Vector3 a, Vector3 b) { return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z)); }
	}

	/// <summary>Only the euler angles: the scripts turn things about z.</summary>
	public struct Quaternion {
		public Vector3 eulerAngles;
		/// <summary>
		/// Keeps the angles as given, so -1080 stays -1080, unlike Unity, whose eulerAngles come
		/// back in the range 0 to 360.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class GameObject {
		public string name;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public static GameObject Find (string name) { return Engine.objects.Find(g => g.name == name); }
		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>Calls the method of that name, private or not, on every behaviour of the object.</summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (var b in components.OfType<MonoBehaviour>().ToArray()) b.Call(methodName, value);
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		Transform parentTransform;
		List<Transform> children = new List<Transform>();
		public Vector3 localPosition, localScale = new Vector3(1f, 1f, 1f);
		public Quaternion localRotation;

		public Vector3 position {
			// Adds only the parent's position and ignores its rotation and scale, unlike Unity,
			// where a turned or scaled parent also turns and scales the child's offset.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;
		internal bool started;

		internal void Call (string methodName, object value) {
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, method.GetParameters().Length > 0 ? new[] { value } : null);
		}

		/// <summary>
		/// Removes the component at once, unlike Unity, which destroys it at the end of the frame.
		/// </summary>
		public static void Destroy (Component component) { component.gameObject.components.Remove(component); }
		public void Invoke (string methodName, float time) { StartCoroutine(Later(methodName, time)); }
		IEnumerator Later (string methodName, float time) {
			yield return new WaitForSeconds(time);
			Call(methodName, null);
		}
		public void StartCoroutine (IEnumerator routine) { Engine.Resume(routine); }
		public void StopCoroutine (IEnumerator routine) { Engine.StopRoutine(routine); }
	}

	public class AudioSource : Component {
		public bool isPlaying;
		/// <summary>
		/// isPlaying is a plain field that stays true until Stop, unlike Unity, where it turns
		/// false when the clip ends.
		/// </summary>
		public void Play () { isPlaying = true; Engine.Say("sound", gameObject.name); }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component {
		public void Play () { Engine.Say("particles", gameObject.name); }
		public void Stop () { }
	}

	/// <summary>The screen is the world plane here.</summary>
	public class Camera {
		public static Camera main = new Camera();
		/// <summary>
		/// Returns the point unchanged, unlike Unity, which maps screen pixels through the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public static class Input {
		public static Vector3 mousePosition;
	}

	public static class Random {
		static System.Random random = new System.Random();
		/// <summary>The top is excluded.</summary>
		public static int Range (int min, int max) { return random.Next(min, max); }
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen {
		public static ScreenOrientation orientation;
	}

	public static class Debug {
		public static void Log (object message) { Engine.Say("log", message.ToString()); }
	}

	public static class Application {
		public static void LoadLevel (int index) {
			Engine.Say("level", index.ToString());
			Engine.LoadAfterFrame(index);
		}
	}
}
