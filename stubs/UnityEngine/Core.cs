// A plain stand-in for the Unity engine: objects, components, the frame loop, coroutines and scene loading.
// Unity itself is not rebuilt; this holds the members the game's scripts use and the few the host needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }
		public override string ToString() { return name; }

		/// <summary>
		/// Copies only the object's own components and their fields, not its children, and always
		/// leaves the copy active; Unity clones the whole hierarchy and keeps the original's active
		/// state.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject src = original as GameObject ?? (original as Component).gameObject;
			GameObject copy = new GameObject(src.name + "(Clone)") { tag = src.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components) {
				if (c is Transform) continue;
				Component n = copy.AddComponent(c.GetType());
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
					if (f.DeclaringType != typeof(Component) && f.DeclaringType != typeof(Object) && f.Name != "started") f.SetValue(n, f.GetValue(c));
			}
			copy.SetActive(true);
			return original is GameObject ? copy as T : copy.GetComponent(original.GetType()) as T;
		}
		// The scripts destroy whole objects only.
		public static void Destroy(GameObject go) {
			// Removes the object and everything beneath it at once, whereas Unity destroys at the
			// end of the frame.
			foreach (GameObject g in Engine.objects.Where(g => g.IsUnder(go)).ToList()) { g.destroyed = true; Engine.objects.Remove(g); }
		}
		public static void DontDestroyOnLoad(Object o) {
			GameObject go = o as GameObject ?? (o as Component).gameObject;
			go.kept = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// No OnEnable or OnDisable is called here, unlike Unity.
		/// </summary>
		public void SetActive(bool value) { active = value; }
		internal bool IsUnder(GameObject root) {
			for (Transform t = transform; t != null; t = t.parent) if (t.gameObject == root) return true;
			return false;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c)); }
		public T[] GetComponents<T>() where T : class { return components.OfType<T>().ToArray(); }

		// Unity's SendMessage: calls the named method, of any visibility, on every component of the object.
		public void SendMessage(string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (Component c in components.ToList()) {
				MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (m == null) continue;
				ParameterInfo[] ps = m.GetParameters();
				object[] args = ps.Length == 0 ? new object[0] : new object[] { value == null ? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) : ps[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, ps[0].ParameterType) };
				m.Invoke(c, args);
				received = true;
			}
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.Log("SendMessage " + method + " has no receiver on " + name);
		}

		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public static void print(object message) { Debug.Log(message); }
		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine c = new Coroutine { owner = this, routine = routine };
			if (c.Step()) Engine.coroutines.Add(c);
			return c;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float wait;
		// Runs the routine to its next yield; false once it has ended.
		internal bool Step() {
			if (!routine.MoveNext()) return false;
			// Any other yield, a nested Coroutine included, waits one frame, whereas Unity waits
			// for a nested routine to end.
			WaitForSeconds w = routine.Current as WaitForSeconds;
			wait = w != null ? w.seconds : 0;
			return true;
		}
	}

	// The host's side of the stand-in: the scene list, the frame loop and a clean start for each run.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		public static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		public static List<string> output = new List<string>();
		public static bool quit;
		internal static string pending;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static void Reset() {
			objects.Clear(); coroutines.Clear(); output.Clear(); keys.Clear();
			quit = false; pending = null;
			Time.timeScale = 1; Time.deltaTime = 0;
			Application.loadedLevel = -1;
			PlayerPrefs.prefs.Clear();
			Random.InitState(0);
			UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.axes.Clear();
			Billing.answer = Billing.Unpaid;
		}
		public static void Print(string line) { output.Add(line); Console.WriteLine(line); }
		public static void Press(KeyCode key) { keys.Add(key); }
		public static GameObject FindAny(string name) { return objects.FirstOrDefault(g => g.name == name); }

		public static void Load(int index) {
			foreach (GameObject g in objects.Where(g => !g.destroyed && !g.IsKept()).ToList()) { g.destroyed = true; objects.Remove(g); }
			Application.loadedLevel = index;
			Print("scene loaded: " + scenes[index].Key);
			scenes[index].Value();
		}

		public static void Frame(float seconds) {
			if (pending != null) {
				int index = scenes.FindIndex(s => string.Equals(s.Key, pending, StringComparison.OrdinalIgnoreCase));
				pending = null;
				if (index >= 0) Load(index);
			}
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> live = Live();
			// Awake and Start run together on a script's first frame, and only once it is enabled;
			// Unity runs Awake on load even for a disabled script.
			foreach (MonoBehaviour m in live) if (!m.started && Runs(m)) { m.started = true; Call(m, "Awake"); Call(m, "Start"); }
			// FixedUpdate runs once a frame after Update, whereas Unity runs it on its own fixed
			// step, before Update.
			foreach (string step in new[] { "Update", "FixedUpdate", "LateUpdate" })
				foreach (MonoBehaviour m in live) if (m.started && Runs(m)) Call(m, step);
			foreach (Coroutine c in coroutines.ToList()) {
				if (!Runs(c.owner, false)) { coroutines.Remove(c); continue; }
				c.wait -= Time.deltaTime;
				if (c.wait <= 0 && !c.Step()) coroutines.Remove(c);
			}
			keys.Clear();
		}
		static List<MonoBehaviour> Live() {
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}
		static bool Runs(MonoBehaviour m, bool needEnabled = true) {
			return !m.destroyed && !m.gameObject.destroyed && m.gameObject.activeInHierarchy && (m.enabled || !needEnabled);
		}
		static bool IsKept(this GameObject g) {
			for (Transform t = g.transform; t != null; t = t.parent) if (t.gameObject.kept) return true;
			return false;
		}
		static void Call(MonoBehaviour m, string name) {
			string key = m.GetType().FullName + "." + name;
			MethodInfo info;
			if (!methods.TryGetValue(key, out info)) methods[key] = info = m.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
			if (info == null) return;
			try { info.Invoke(m, null); }
			// As in Unity, an exception is logged and the game goes on.
			catch (TargetInvocationException e) { Debug.Log("Exception in " + m.GetType().Name + "." + name + ": " + e.InnerException.Message); }
		}
	}
}
