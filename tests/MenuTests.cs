using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test opens the menu as the example does, and clicks through MenuExample.Click.
public class MenuTests {

	static readonly string[] mainButtons = { "NewGameButton", "OptionsButton", "CreditsButton", "ExitButton", "NightmareButton" };
	static readonly string[] levelButtons = Enumerable.Range (1, 10).Select (i => "Nightmare" + i + "Button").ToArray ();
	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets its own writer.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	public MenuTests () {
		// With no file, GetInt returns 0 for every key, so saves from an earlier test do not leak
		// in; a test that needs progress sets it before LoadMenu.
		File.Delete ("PlayerPrefs.txt");
		Console.SetOut (output);
	}

	/// <summary>
	/// The buffer is cleared first so only this click's lines come back; RemoveEmptyEntries drops
	/// the empty entry after the last newline.
	/// </summary>
	string[] Click (UIMenuManager menu, string callback) {
		output.GetStringBuilder ().Clear ();
		MenuExample.Click (menu, callback);
		return output.ToString ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>
	/// Find only matches active objects of the current scene, so after a scene load even the menu's
	/// buttons count as not shown.
	/// </summary>
	static bool Shown (string name) {
		return GameObject.Find (name) != null;
	}

	[Fact]
	public void OpeningTheMenuReadsTheSavesAndShowsOnlyTheMainMenu () {
		PlayerPrefs.SetInt ("Saved", 3);
		PlayerPrefs.SetInt ("SaveDifficulty", 1);
		var menu = MenuExample.LoadMenu ();
		Assert.Equal (3, menu.loadGame);
		Assert.Equal (1, menu.difficultyLoad);
		Assert.All (mainButtons.Append ("TitleText").Append ("SmallPig"), name => Assert.True (Shown (name), name));
		Assert.All (levelButtons.Append ("BackToMenu").Append ("PigBig"), name => Assert.False (Shown (name), name));
		Assert.True (menu.TitleText.enabled);
		Assert.False (menu.CreditsText.enabled);
		Assert.False (menu.ChangeText.enabled);
	}

	/// <summary>
	/// Saved 3 must show Nightmare1Button to Nightmare4Button and no others; Take and Where(Shown)
	/// keep list order, so order and count are both checked.
	/// </summary>
	[Theory]
	[InlineData (0, 1)]
	[InlineData (3, 4)]
	[InlineData (9, 10)]
	public void LevelListShowsOneMoreLevelForEachStepOfProgress (int saved, int levels) {
		PlayerPrefs.SetInt ("Saved", saved);
		var menu = MenuExample.LoadMenu ();
		// ChangeDream enables ChangeText first, so the later assertion shows that StartNightmare
		// hides it.
		MenuExample.Click (menu, "ChangeDream");
		Assert.Equal ("UseButton plays", Click (menu, "StartNightmare")[0]);
		Assert.All (mainButtons, name => Assert.False (Shown (name), name));
		Assert.False (menu.ChangeText.enabled);
		Assert.True (Shown ("BackToMenu"));
		Assert.Equal (levelButtons.Take (levels), levelButtons.Where (Shown));
	}

	[Fact]
	public void BackToTheMenuHidesTheLevelList () {
		PlayerPrefs.SetInt ("Saved", 9);
		var menu = MenuExample.LoadMenu ();
		MenuExample.Click (menu, "StartNightmare");
		Assert.Equal ("UseButton plays", Click (menu, "BackToMenuOn")[0]);
		Assert.All (mainButtons, name => Assert.True (Shown (name), name));
		Assert.All (levelButtons.Append ("BackToMenu"), name => Assert.False (Shown (name), name));
	}

	[Theory]
	[InlineData (1)] [InlineData (2)] [InlineData (3)] [InlineData (4)]
	[InlineData (5)] [InlineData (6)] [InlineData (7)] [InlineData (8)]
	public void LevelButtonLoadsItsScene (int level) {
		var menu = MenuExample.LoadMenu ();
		Assert.Equal (new[] { "UseButton plays", "Scene Level" + level + " loaded" }, Click (menu, "Nightmare" + level + "ButtonOn"));
		Assert.False (Shown ("NewGameButton"));
	}

	[Fact]
	public void ExitQuits () {
		var menu = MenuExample.LoadMenu ();
		Assert.Equal (new[] { "UseButton plays", "Application quits" }, Click (menu, "Exit"));
		Assert.False (Application.isPlaying);
	}

	[Fact]
	public void SecretPlaysCreepy () {
		var menu = MenuExample.LoadMenu ();
		Assert.Equal (new[] { "UseButton plays", "Creepy plays" }, Click (menu, "SecretNightmare"));
	}

	[Fact]
	public void CreditsShowThenHide () {
		var menu = MenuExample.LoadMenu ();
		Assert.Equal ("UseButton plays", Click (menu, "Credits")[0]);
		Assert.True (menu.CreditsText.enabled);
		Click (menu, "Credits");
		Assert.False (menu.CreditsText.enabled);
	}

	[Fact]
	public void DifficultyTogglesAndIsReadBackOnRestart () {
		var menu = MenuExample.LoadMenu ();
		Assert.Equal ("UseButton plays", Click (menu, "ChangeDream")[0]);
		Assert.Equal ("Hard.", menu.ChangeText.text);
		Assert.True (menu.ChangeText.enabled);
		// Restarting reads back the difficulty of 1 that ChangeDream wrote to the file.
		menu = MenuExample.LoadMenu ();
		Assert.Equal (1, menu.difficultyLoad);
		Click (menu, "ChangeDream");
		Assert.Equal ("Easy.", menu.ChangeText.text);
		Assert.Equal (0, MenuExample.LoadMenu ().difficultyLoad);
	}

	[Fact]
	public void PigSwapsBigAndSmall () {
		var menu = MenuExample.LoadMenu ();
		Assert.Equal (new[] { "UseButton plays", "PigSound plays" }, Click (menu, "NightmareDream"));
		Assert.True (Shown ("PigBig"));
		Assert.False (Shown ("SmallPig"));
		Click (menu, "NightmareDream");
		Assert.False (Shown ("PigBig"));
		Assert.True (Shown ("SmallPig"));
	}

	/// <summary>
	/// Start exists but is not public, and Click only looks up public methods declared on
	/// UIMenuManager, so it is refused like a misspelled name.
	/// </summary>
	[Theory]
	[InlineData ("StartNightmar")]
	[InlineData ("Start")]
	public void NameThatIsNoCallbackIsRefused (string name) {
		var menu = MenuExample.LoadMenu ();
		Assert.Equal (new[] { "No callback named " + name }, Click (menu, name));
	}
}
