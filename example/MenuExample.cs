// Plays the Unity host's part for the menu: lays out the menu scene, sets the fields that the
// inspector would set, calls Start, and passes on each click named on standard input.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class MenuExample {

	static readonly string[] buttons = {
		"NewGameButton", "OptionsButton", "CreditsButton", "ExitButton", "NightmareButton", "BackToMenu",
		"Nightmare1Button", "Nightmare2Button", "Nightmare3Button", "Nightmare4Button", "Nightmare5Button",
		"Nightmare6Button", "Nightmare7Button", "Nightmare8Button", "Nightmare9Button", "Nightmare10Button"
	};

	/// <summary>Loads the menu scene into an empty scene and starts the menu, as Unity does.</summary>
	public static UIMenuManager LoadMenu () {
		SceneManager.LoadScene ("Menu");
		foreach (var name in buttons)
			new GameObject (name).AddComponent<Button> ();
		foreach (var name in new[] { "TitleText", "CreditsText", "ChangeText" })
			new GameObject (name).AddComponent<Text> ();
		var menu = new GameObject ("Menu").AddComponent<UIMenuManager> ();
		menu.PigBig = new GameObject ("PigBig");
		menu.SmallPig = new GameObject ("SmallPig");
		menu.UseButton = new GameObject ("UseButton").AddComponent<AudioSource> ();
		menu.Creepy = new GameObject ("Creepy").AddComponent<AudioSource> ();
		menu.PigSound = new GameObject ("PigSound").AddComponent<AudioSource> ();
		typeof (UIMenuManager).GetMethod ("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke (menu, null);
		return menu;
	}

	/// <summary>Calls the callback of that name, as a button's On Click entry does; false if there is none.</summary>
	public static bool Click (UIMenuManager menu, string callback) {
		var method = typeof (UIMenuManager).GetMethod (callback, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
		if (method == null) {
			Console.WriteLine ("No callback named " + callback);
			return false;
		}
		method.Invoke (menu, null);
		return true;
	}

	/// <summary>The names of the active objects, then each enabled text with its text.</summary>
	public static string Shows () {
		var active = SceneManager.GetActiveScene ().GetRootGameObjects ().Where (o => o.activeSelf).ToArray ();
		var texts = active.Select (o => o.GetComponent<Text> ()).Where (t => t != null && t.enabled);
		return "Shows: " + string.Join (" ", active.Select (o => o.name))
			+ string.Concat (texts.Select (t => "\n" + t.gameObject.name + ": \"" + t.text + "\""));
	}

	static void Main () {
		var menu = LoadMenu ();
		Console.WriteLine (Shows ());
		string line;
		while (Application.isPlaying && (line = Console.ReadLine ()) != null) {
			if (Click (menu, line.Trim ()))
				Console.WriteLine (Shows ());
		}
	}
}
