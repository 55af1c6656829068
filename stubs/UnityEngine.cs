// Stand-in for the Unity engine: only the members that the game's scripts and its start call,
// with a tiny frame loop (Scene) so the scripts really run. There is no rendering; IMGUI calls
// record their text, and every collider is a 1 x 1 box.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		static bool alive(Object o) => o is not null && !o.destroyed;
		public static bool operator ==(Object a, Object b) => alive(a) ? ReferenceEquals(a, b) : !alive(b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		/// <summary>
		/// Deferred to the end of the frame; null is ignored.
		/// </summary>
		public static void Destroy(Object o) {
			if (o is not null)
				Scene.doomed.Add(o);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Components are shallow MemberwiseClone copies and get no Awake; Unity calls Awake on
			// an active clone and points references into the original's hierarchy at the copy's
			// objects.
			GameObject copy = clone((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject clone(GameObject original, Transform parent) {
			GameObject copy = new GameObject(original.name) { tag = original.tag, layer = original.layer, activeSelf = original.activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			foreach (Component c in original.components) {
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			foreach (Transform child in original.transform.children)
				clone(child.gameObject, copy.transform);
			return copy;
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name = "GameObject") {
			this.name = name;
			transform = new Transform { gameObject = this };
			Scene.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			// Awake runs even when the object or a parent is inactive, unlike Unity, which waits
			// until the object becomes active.
			T c = new T { gameObject = this };
			components.Add(c);
			Scene.call(c, "Awake");
			return c;
		}

		/// <summary>
		/// The Transform is not in components, so GetComponent&lt;Transform&gt;() gives null here,
		/// unlike Unity, which returns it.
		/// </summary>
		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

		/// <summary>
		/// Inactive children are searched too, unlike Unity, whose default skips inactive objects.
		/// </summary>
		public T GetComponentInChildren<T>() where T : class =>
			GetComponent<T>() ?? transform.children.Select(t => t.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

		public T GetComponentInParent<T>() where T : class =>
			GetComponent<T>() ?? transform.parent?.gameObject.GetComponentInParent<T>();

		/// <summary>
		/// Calls the method of that name, private ones too, on every MonoBehaviour of this object.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			// A missing receiver is silently skipped, unlike Unity, whose default SendMessage logs
			// an error.
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>())
				Scene.call(b, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() where T : class => gameObject.GetComponents<T>();
		public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();
		public T GetComponentInParent<T>() where T : class => gameObject.GetComponentInParent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
		public Quaternion rotation;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent {
			get => parentTransform;
			set {
				Vector3 p = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
			}
		}

		public Vector3 position {
			get => parent is null ? localPosition : parent.position + localPosition;
			// Parent scale and rotation are ignored, unlike Unity, which applies them.
			set => localPosition = parent is null ? value : value - parent.position;
		}

		public void Rotate(Vector3 axis, float angle) {
			// Only eulerAngles grows and rotation is left as it was, unlike Unity, where both
			// change together.
			eulerAngles += axis * angle;
		}

		public void DetachChildren() {
			foreach (Transform child in children.ToArray())
				child.parent = null;
		}
	}

	public record struct Vector2(float x, float y) {
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator -(Vector2 a) => new Vector2(-a.x, -a.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
	}

	public record struct Vector3(float x, float y, float z) {
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			float distance = Distance(current, target);
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion {
		public static Quaternion identity => default;
	}

	public record struct Rect(float x, float y, float width, float height);

	public record struct Color(float r, float g, float b, float a) {
		public static Color white => new Color(1, 1, 1, 1);
		public static Color red => new Color(1, 0, 0, 1);
	}

	public static class Mathf {
		public static float Max(float a, float b) => Math.Max(a, b);
		public static float Sign(float f) => f >= 0 ? 1 : -1;
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Time {
		public static float time;
		public static float deltaTime = 0.02f;
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 600;
	}

	public enum KeyCode { R }

	public enum TextAnchor { UpperLeft, MiddleCenter }

	/// <summary>
	/// The host sets the held axes and keys.
	/// </summary>
	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		/// <summary>
		/// Any name not in axes reads 0, unlike Unity, which throws for an axis that is not set up.
		/// </summary>
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
		public static bool GetKey(KeyCode key) => keys.Contains(key);
	}

	public class Camera {
		public static Camera main = new Camera();

		/// <summary>
		/// A plain fixed mapping: 32 pixels a unit, the world origin in the middle of the screen.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(Screen.width / 2 + p.x * 32, Screen.height / 2 + p.y * 32, p.z);
	}

	public static class Application {
		public static void LoadLevel(string name) => Scene.loading = name;
	}

	public class Animator : Component {
		/// <summary>
		/// Parameters are discarded, unlike Unity's Animator, which stores them for its state
		/// machine.
		/// </summary>
		public void SetFloat(string name, float value) { }
		public void SetBool(string name, bool value) { }
	}

	public class SpriteRenderer : Component { }

	public class Rigidbody2D : Component { }

	public class GUIStyle {
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUISkin {
		public GUIStyle label = new GUIStyle();
	}

	/// <summary>
	/// Each call records its text on the frame's screen. A button returns true in the frame in which
	/// the host clicks its caption.
	/// </summary>
	public static class GUI {
		public static Color color;
		public static GUISkin skin = new GUISkin();
		public static string clicked;

		public static void Label(Rect position, string text) => Scene.screen.Add(text);

		public static void Box(Rect position, string text) => Scene.screen.Add(text);

		public static bool Button(Rect position, string text) {
			Scene.screen.Add(text);
			return text == clicked;
		}
	}

	/// <summary>
	/// A 1 x 1 box at its object's position.
	/// </summary>
	public class Collider2D : Component {
		public bool isTrigger;
	}

	public class Collision2D {
		public Collider2D collider;
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public static class LayerMask {
		static string[] names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "Obstacles" };
		public static int NameToLayer(string layerName) => Array.IndexOf(names, layerName);
	}

	public static class Physics2D {
		/// <summary>
		/// The first collider on the layers of layerMask whose box holds a point of the line.
		/// </summary>
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask) {
			// Only 21 evenly spaced points of the line are tested, so a box between two samples
			// can be missed, unlike Unity's exact cast.
			foreach (Collider2D c in Scene.active<Collider2D>().Where(c => (layerMask & 1 << c.gameObject.layer) != 0)) {
				Vector2 p = c.transform.position;
				for (int i = 0; i <= 20; i++) {
					Vector2 d = start + (end - start) * (i / 20f) - p;
					if (Math.Abs(d.x) < 0.5f && Math.Abs(d.y) < 0.5f)
						return new RaycastHit2D { collider = c };
				}
			}
			return default;
		}
	}

	/// <summary>
	/// The host's part: the objects of the loaded level, the frame loop and the screen of the last
	/// frame. Levels are registered by name for Application.LoadLevel.
	/// </summary>
	public static class Scene {
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> screen = new List<string>();
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		internal static List<Object> doomed = new List<Object>();
		internal static string loading;
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		public static void load(string name) {
			foreach (GameObject g in objects.ToArray())
				remove(g, true);
			touching.Clear();
			doomed.Clear();
			levels[name]();
		}

		/// <summary>
		/// Takes an object and its children out of the scene, to be instantiated later.
		/// </summary>
		public static GameObject prefab(GameObject g) {
			remove(g, false);
			return g;
		}

		static void remove(GameObject g, bool destroy) {
			objects.Remove(g);
			g.destroyed |= destroy;
			foreach (Component c in g.components)
				c.destroyed |= destroy;
			foreach (Transform child in g.transform.children)
				remove(child.gameObject, destroy);
		}

		public static void run(float seconds) {
			for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
				frame();
		}

		public static void frame() {
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in active<MonoBehaviour>())
				if (!b.started) {
					b.started = true;
					call(b, "Start");
				}
			foreach (MonoBehaviour b in active<MonoBehaviour>())
				call(b, "Update");
			contacts();
			screen.Clear();
			foreach (MonoBehaviour b in active<MonoBehaviour>())
				call(b, "OnGUI");
			GUI.clicked = null;
			foreach (Object o in doomed)
				if (o is GameObject g)
					remove(g, true);
				else if (o is Component c) {
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			doomed.Clear();
			if (loading != null) {
				string name = loading;
				loading = null;
				load(name);
			}
		}

		internal static T[] active<T>() => objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();

		internal static void call(Component c, string name, object value = null) {
			if (!c.destroyed && c.gameObject.activeInHierarchy)
				c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke(c, value == null ? null : new[] { value });
		}

		/// <summary>
		/// Boxes that start to overlap get OnCollisionEnter2D when both are solid, else
		/// OnTriggerEnter2D, on both sides; a pair with a trigger that parts gets OnTriggerExit2D.
		/// </summary>
		static void contacts() {
			Collider2D[] cs = active<Collider2D>();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < cs.Length; i++)
				for (int j = i + 1; j < cs.Length; j++) {
					Vector3 d = cs[i].transform.position - cs[j].transform.position;
					if (Math.Abs(d.x) < 1 && Math.Abs(d.y) < 1 && now.Add((cs[i], cs[j])) && !touching.Contains((cs[i], cs[j])))
						touch(cs[i], cs[j], "Enter");
				}
			foreach ((Collider2D a, Collider2D b) in touching)
				if (!now.Contains((a, b)) && (a.isTrigger || b.isTrigger))
					touch(a, b, "Exit");
			touching = now;
		}

		static void touch(Collider2D a, Collider2D b, string phase) {
			// No Rigidbody2D is needed for these messages here, unlike Unity, which sends contact
			// messages only when at least one side has one.
			if (a.isTrigger || b.isTrigger) {
				a.gameObject.SendMessage("OnTrigger" + phase + "2D", b);
				b.gameObject.SendMessage("OnTrigger" + phase + "2D", a);
			} else {
				a.gameObject.SendMessage("OnCollision" + phase + "2D", new Collision2D { collider = b });
				b.gameObject.SendMessage("OnCollision" + phase + "2D", new Collision2D { collider = a });
			}
		}
	}
}
