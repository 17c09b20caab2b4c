// A plain stand-in for the Unity engine, not Unity itself: no drawing and no real physics. It holds only the
// members the game's scripts call, a frame loop of 1/60 s (Engine) and the scene printed as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		static GameObject Owner(Object o) => o as GameObject ?? ((Component)o).gameObject;
		public static void Destroy(Object o) => Engine.doomed.Add(Owner(o));
		public static void DontDestroyOnLoad(Object o) => Engine.kept.Add(Owner(o));
		/// <summary>
		/// Clones every component but the Transform by a shallow memberwise copy, so reference
		/// fields are shared with the original; Unity's Instantiate also copies child objects.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			foreach (var c in original.components.Skip(1)) copy.Add(c.Copy());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	/// <summary>
	/// There is no overloaded ==, so a destroyed object does not compare equal to null as it does
	/// in Unity.
	/// </summary>
	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
		internal Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name);
		// Calls the method of that name, private or public, on each of the object's scripts, as Unity does.
		public void SendMessage(string method, object value = null) {
			// When no script has the method nothing happens, unlike Unity, which by default logs
			// an error.
			foreach (var s in components.OfType<MonoBehaviour>().ToList()) s.Call(method, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal Component Copy() => (Component)MemberwiseClone();
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal void Call(string method, object value = null) {
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 up => new Vector3(-MathF.Sin(rotation.angle * MathF.PI / 180), MathF.Cos(rotation.angle * MathF.PI / 180));
		public void Rotate(Vector3 eulers) => rotation.angle += eulers.z;
	}

	public class Camera : Component { }
	/// <summary>
	/// There is no gravity or mass; the frame loop moves the body by its velocity alone.
	/// </summary>
	public class Rigidbody2D : Component { public Vector2 velocity; }
	// A circle about its object's position.
	public class Collider2D : Component { public float radius = 0.5f; }

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => $"({x:0.00}, {y:0.00})";
	}

	// A 2D game: the turn about z, in degrees, is all that counts.
	public struct Quaternion {
		public float angle;
		public static Quaternion identity => new Quaternion();
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public static class Random {
		static System.Random dice = new System.Random();
		public static Vector3 insideUnitSphere { get {
			var v = new Vector3(1, 1, 1);
			while (v.x * v.x + v.y * v.y + v.z * v.z > 1) v = new Vector3(Next(), Next(), Next());
			return v;
		} }
		static float Next() => (float)dice.NextDouble() * 2 - 1;
	}

	/// <summary>
	/// A fixed step, unlike Unity, which measures each frame's real time.
	/// </summary>
	public static class Time { public static float deltaTime => 1f / 60; }
	public struct Touch { public Vector2 rawPosition; }
	// No touch screen here: no touches.
	public static class Input {
		public static int touchCount => 0;
		public static Touch GetTouch(int index) => new Touch();
	}
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public static class Application { public static void LoadLevel(string name) => Engine.next = name; }

	// The frame loop: the scenes the example registers by name, one frame at a time, and the scene as text.
	public static class Engine {
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string sceneName;
		internal static string next;
		internal static List<GameObject> scene = new List<GameObject>();
		internal static HashSet<GameObject> doomed = new HashSet<GameObject>(), kept = new HashSet<GameObject>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		public static void Begin(string name) {
			kept.Clear();
			doomed.Clear();
			Load(name);
		}
		static void Load(string name) {
			scene.RemoveAll(g => !kept.Contains(g));
			sceneName = name;
			next = null;
			scenes[name]();
		}
		// A template that takes no part in the scene, for Instantiate.
		public static GameObject Prefab(string name, string tag = "Untagged") {
			var g = new GameObject(name) { tag = tag };
			scene.Remove(g);
			return g;
		}

		public static void Frame() {
			var scripts = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var s in scripts.Where(s => !s.started)) {
				s.started = true;
				s.Call("Start");
			}
			foreach (var s in scripts) s.Call("Update");
			foreach (var b in scene.SelectMany(g => g.components.OfType<Rigidbody2D>()))
				b.transform.position += (Vector3)b.velocity * Time.deltaTime;
			var colliders = scene.Where(g => !doomed.Contains(g)).SelectMany(g => g.components.OfType<Collider2D>()).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Vector3 a = colliders[i].transform.position, b = colliders[j].transform.position;
					float r = colliders[i].radius + colliders[j].radius;
					// Any two overlapping colliders count, without the isTrigger or Rigidbody2D
					// that Unity needs, and both objects get the message after all Updates.
					if ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) < r * r) now.Add((colliders[i], colliders[j]));
				}
			foreach (var (a, b) in now.Where(p => !touching.Contains(p)).ToList()) {
				a.gameObject.SendMessage("OnTriggerEnter2D", b);
				b.gameObject.SendMessage("OnTriggerEnter2D", a);
			}
			touching = now;
			scene.RemoveAll(doomed.Contains);
			kept.ExceptWith(doomed);
			doomed.Clear();
			if (next != null) Load(next);
		}

		public static string Text() => "== " + sceneName + "\n" + string.Join("\n", scene.Select(g => {
			var image = g.GetComponent<UI.Image>();
			return $"{g.name} {g.transform.position} turn {g.transform.rotation.angle:0.#}"
				+ (image == null ? "" : $" fill {image.fillAmount:0.00} colour {image.color}");
		}));
	}
}

namespace UnityEngine.UI {
	public class Image : MonoBehaviour {
		float fill = 1;
		public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }
		public Color color = new Color(1, 1, 1, 1);
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene { public string name; }
	public static class SceneManager { public static Scene GetActiveScene() => new Scene { name = Engine.sceneName }; }
}

namespace UnityEngine.EventSystems {
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
