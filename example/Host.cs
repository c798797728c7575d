// The host: Unity's part and no more. It loads scene 0, runs the game at 60 frames a second and reads one
// command a line from standard input until the input ends or the game quits; each command is followed by a frame.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public static class Host {
	/// <summary>
	/// Frames are always this long, and wait rounds its seconds to a whole count of them.
	/// </summary>
	public const float Frame = 1f / 60;

	public static void Main() {
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
	}

	public static void Start() {
		// Reset clears the last run's objects, prefs, axes and billing answer, and Register must
		// fill the scene list before Load(0) indexes it.
		Engine.Reset();
		Scenes.Register();
		Engine.Load(0);
		Engine.Frame(Frame);
	}

	public static void Wait(float seconds) {
		// The count is rounded: wait 0.5 runs 30 frames, wait 0.01 runs one (0.6 rounds up) and
		// wait 0.005 runs none; a quit stops it early.
		for (int i = 0; i < Math.Round(seconds / Frame) && !Engine.quit; i++) Engine.Frame(Frame);
	}

	// A typed mistake (a name not in the scene, a missing value, an unknown key) is reported in one line.
	public static void Command(string line) {
		// Reflection wraps a script's exception, so the inner message is shown; a missing word
		// shows up as an index error.
		try { Run(line); } catch (Exception e) { Engine.Print("cannot do \"" + line + "\": " + (e.InnerException ?? e).Message); }
	}

	static void Run(string line) {
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0]) {
			// wait and show return without the one frame that ends every other command.
			case "wait": Wait(Number(w[1])); return;
			// The key is seen for one frame only, since Engine.Frame clears the key set at its
			// end.
			case "key": Engine.Press((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); break;
			case "axis": CrossPlatformInputManager.SetAxis(w[1], Number(w[2])); break;
			case "enter":
				GameObject a = Find(w[1]), b = Find(w[2]);
				Touch(a, b, "OnTriggerEnter");
				// Stay is sent only if the Enter handlers destroyed neither object, as the
				// implicit bool is false for destroyed ones.
				if (a && b) Touch(a, b, "OnTriggerStay");
				break;
			case "exit": Touch(Find(w[1]), Find(w[2]), "OnTriggerExit"); break;
			case "hit": Hit(Find(w[1]), Find(w[2]), Number(w[3])); break;
			case "move": Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4])); break;
			case "face": Find(w[1]).transform.LookAt(Find(w[2]).transform); break;
			case "show": Show(Find(w[1])); return;
			default:
				// Any other first word names an active object and the second a method to send it,
				// with an optional third word as its argument.
				GameObject target = GameObject.Find(w[0]);
				if (target == null) { Engine.Print("no active object " + w[0]); break; }
				target.SendMessage(w[1], w.Length > 2 ? Argument(w[2]) : null);
				break;
		}
		Engine.Frame(Frame);
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	static object Argument(string s) {
		int i; bool b;
		// 3 gives the int 3, True the bool true, and 3.5 stays a string.
		if (int.TryParse(s, out i)) return i;
		if (bool.TryParse(s, out b)) return b;
		return s;
	}
	static GameObject Find(string name) {
		// An active object of that name wins; otherwise an inactive one of that name is used.
		GameObject g = GameObject.Find(name) ?? Engine.FindAny(name);
		if (g == null) throw new ArgumentException("no object " + name);
		return g;
	}

	// Each side of a trigger hears of the other's collider, as in Unity.
	static void Touch(GameObject ga, GameObject gb, string message) {
		ga.SendMessage(message, gb.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
		gb.SendMessage(message, ga.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
	}

	static void Hit(GameObject target, GameObject other, float speed) {
		Rigidbody body = other.GetComponent<Rigidbody>();
		// The other object is set moving first, so both collision handlers see its velocity.
		if (body) body.velocity = other.transform.forward * speed;
		target.SendMessage("OnCollisionEnter", new Collision(other), SendMessageOptions.DontRequireReceiver);
		other.SendMessage("OnCollisionEnter", new Collision(target), SendMessageOptions.DontRequireReceiver);
	}

	static void Show(GameObject g) {
		Engine.Print(g.name + (g.activeInHierarchy ? " active" : " inactive") + " at " + g.transform.position);
		foreach (Component c in g.GetComponents<Component>().Where(c => !(c is Transform))) {
			string fields = string.Join(", ", c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
				.Where(f => f.DeclaringType != typeof(Component) && f.DeclaringType != typeof(UnityEngine.Object))
				.Select(f => f.Name + "=" + Text(f.GetValue(c))));
			Engine.Print("  " + c.GetType().Name + ": " + fields);
		}
	}
	static string Text(object v) {
		// Dictionaries print key:value pairs without recursing, other collections recurse, and
		// strings print whole.
		if (v is IDictionary) return "{" + string.Join(", ", ((IDictionary)v).Keys.Cast<object>().Select(k => k + ":" + ((IDictionary)v)[k])) + "}";
		if (v is IEnumerable && !(v is string)) return "[" + string.Join(", ", ((IEnumerable)v).Cast<object>().Select(Text)) + "]";
		return v == null ? "null" : v.ToString();
	}
}
