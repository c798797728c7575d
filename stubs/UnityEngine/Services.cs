// A plain stand-in for the Unity engine: time, saved preferences, input, logging, the application, animation,
// sound, art and UI. What the game shows or plays is printed as a line.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class PlayerPrefs {
		/// <summary>
		/// The preferences live only in memory for the run, unlike Unity, which keeps them across
		/// runs.
		/// </summary>
		internal static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static float GetFloat(string key) { object v; return prefs.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
	}

	public enum KeyCode { None, Escape, Menu, Home }

	public static class Input {
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
		public static float GetAxis(string name) { return UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis(name); }
	}

	public static class Debug {
		public static void Log(object message) { Engine.Print("" + message); }
		/// <summary>
		/// The body is empty, unlike Unity, which draws the line in the editor views.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Application {
		public static int loadedLevel = -1;
		public static void LoadLevel(string name) { Engine.pending = name; }
		public static void OpenURL(string url) { Engine.Print("open url: " + url); }
		public static void Quit() { Engine.Print("quit"); Engine.quit = true; }
	}

	public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

	// Remembers its parameters so that a run can read them; a trigger stays set once fired.
	public class Animator : Behaviour {
		public AnimatorUpdateMode updateMode;
		public Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetTrigger(string name) { parameters[name] = "trigger"; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && v is bool && (bool)v; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) && v is float ? (float)v : 0; }
	}

	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Material : Object { }
	public class AudioListener : Behaviour { }
	public class SkinnedMeshRenderer : Component { public Material material; }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying;
		public void Play() { isPlaying = true; Engine.Print("sound: " + clip + " plays"); }
		public void Stop() { if (isPlaying) Engine.Print("sound: " + clip + " stops"); isPlaying = false; }
		public void PlayOneShot(AudioClip shot) { Engine.Print("sound: " + shot); }
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour { public string text = ""; }
	public class Image : Behaviour { public Sprite sprite; }
}

namespace UnityEngine.SceneManagement {
	// The build list lives in Engine.scenes; the scripts only name this namespace.
	public static class SceneManager { }
}
