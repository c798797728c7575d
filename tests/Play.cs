using System.Linq;
using UnityEngine;

// Plays the game through the host, as a person types it.
static class Play {
	public static void Run(params string[] lines) { foreach (string line in lines) Host.Command(line); }
	public static T Get<T>(string name) where T : class { return Engine.FindAny(name).GetComponent<T>(); }
	public static GameObject Obj(string name) { return Engine.FindAny(name); }
	public static bool Said(string text) { return Engine.output.Any(l => l.Contains(text)); }
	public static int Int(string key) { return PlayerPrefs.GetInt(key); }
	public static string Scene { get { return Engine.scenes[Application.loadedLevel].Key; } }
	public static DataSave DS { get { return Get<DataSave>("DataSave"); } }
	// From scene 0 to the menu.
	public static void Menu() { Host.Start(); Host.Wait(7.5f); }
	// From scene 0 through a new game into the gameplay scene, with the output cleared.
	public static void Game() { Menu(); Run("MainMenu new_game"); Host.Wait(7.5f); Engine.output.Clear(); }
}
