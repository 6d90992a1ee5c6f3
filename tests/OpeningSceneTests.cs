/*
 * Drives the menu scene through a host engine. Each test seeds PlayerPrefs or static flags first,
 * then calls Start, which sets the level names, builds an OpeningScene and runs one frame. Tests
 * then send Unity messages such as OnMouseDown straight to buttons, or to a button's first child.
 * They read back active flags, texture names, the loaded level and PlayerPrefs. Drawn searches
 * Engine.drawn, matching a label's text or a texture's name, so windows with no GameObject behind
 * them can be checked too.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The opening scene's jobs, in the scene the example builds.</summary>
public class OpeningSceneTests : HostTest
{
	/// <summary>
	/// Set by Start and read by every test after it. A test that calls Start twice, as the
	/// quotation test does, then works on the newer scene.
	/// </summary>
	OpeningScene scene;

	/// <summary>
	/// Callers write PlayerPrefs and statics before calling this, so the new scene and its first
	/// frame see them.
	/// </summary>
	OpeningScene Start()
	{
		// Tests read loaded level 0 as this menu and level 1 as the game, going by their
		// Application.loadedLevel checks.
		Engine.SetLevels("Scene1", "island");
		scene = new OpeningScene();
		Frame();
		return scene;
	}

	/// <summary>
	/// Toggles show their state through the texture's name, such as MusicOff or MusicOnHover, so
	/// one string comparison checks both state and hover.
	/// </summary>
	static string Texture(GameObject go) { return go.guiTexture.texture.name; }
	static bool Drawn(string textOrTexture)
	{
		// && binds tighter than ||, so the texture half runs only when texture is non-null. One
		// helper serves both labels and images.
		return Engine.drawn.Any(d => d.text == textOrTexture || d.texture != null && d.texture.name == textOrTexture);
	}

	[Fact]
	public void MenuAtStartWithoutSaveHidesResumeAndGreetsNewStudents()
	{
		Start();
		Assert.All(scene.panels, p => Assert.False(p.activeSelf));
		Assert.False(scene.back.activeSelf);
		Assert.True(scene.newGame.activeSelf && scene.options.activeSelf);
		Assert.False(scene.resume.activeSelf);
		Assert.False(scene.stuff.GetComponent<SpeedControl>().enabled);
		// The new-students message shows only when there is no save. The next test checks that it
		// is gone once GameStatus is saved.
		Assert.True(Drawn("NEW STUDENTS: Read this message before starting!"));
	}

	[Fact]
	public void MenuAtStartRestoresSavedSettingsOntoToggles()
	{
		// GameStatus set to saved makes Resume appear. The other five keys hold the on/off words
		// that each toggle and its static flag take on.
		foreach (var kv in new Dictionary<string, string> { { "GameStatus", "saved" }, { "music", "off" }, { "voices", "off" }, { "cc", "on" }, { "sfx", "off" }, { "invertY", "on" } })
			PlayerPrefs.SetString(kv.Key, kv.Value);
		Start();

		Assert.True(scene.resume.activeSelf);
		Assert.False(Drawn("NEW STUDENTS: Read this message before starting!"));
		Assert.True(OpeningSceneSetup.MusicOff && OpeningSceneSetup.NarrationOff && OpeningSceneSetup.CCOn && OpeningSceneSetup.sfxOff && OpeningSceneSetup.YOn);
		Assert.Equal("MusicOff", Texture(scene.music));
		Assert.Equal("VoicesOff", Texture(scene.narration));
		Assert.Equal("CCOn", Texture(scene.cc));
		Assert.Equal("SfxOff", Texture(scene.sfx));
		Assert.Equal("InvertYOn", Texture(scene.invertY));
		// With sfx off, the audio source on stuff is muted.
		Assert.True(scene.stuff.audio.mute);
	}

	[Fact]
	public void NewGameOverASaveWarnsThenClearsResetsAndLoadsGame()
	{
		PlayerPrefs.SetString("GameStatus", "saved");
		PlayerPrefs.SetString("music", "off");
		PlayerPrefs.SetInt("TotalPoints", 40);
		new Score().TotalPoints = 40;
		General.keyDone = true;
		BuildTrigger.InPlace = true;
		Start();
		// The first click goes to the child label and only warns, changing the label to OK. The
		// second goes to the button itself and confirms.
		GameObject label = scene.newGame.transform.GetChild(0).gameObject;

		label.SendMessage("OnMouseDown");
		Assert.Equal(0, Application.loadedLevel);
		Assert.StartsWith("Starting a new game will delete", GameObject.Find("GUIWarning(Clone)").transform.Find("WarningText").guiText.text);
		Assert.Equal("     OK", label.guiText.text);

		scene.newGame.SendMessage("OnMouseDown");
		Assert.Equal(1, Application.loadedLevel);
		// Save data is wiped: the GameStatus and TotalPoints keys, the Score total, and the
		// keyDone and InPlace statics set before Start.
		Assert.False(PlayerPrefs.HasKey("GameStatus") || PlayerPrefs.HasKey("TotalPoints"));
		Assert.Equal(0, new Score().TotalPoints);
		Assert.False(General.keyDone || BuildTrigger.InPlace);
		// Settings outlive the wipe. Music keeps its stored off, and the four untouched settings
		// come back with the values shown.
		Assert.Equal(new[] { "off", "on", "on", "off", "off" }, new[] { "music", "sfx", "voices", "cc", "invertY" }.Select(PlayerPrefs.GetString));
	}

	[Fact]
	public void NewGameWithoutSaveLoadsGameAtOnce()
	{
		Start();
		scene.newGame.SendMessage("OnMouseDown");
		Assert.Equal(1, Application.loadedLevel);
		// With no save there is nothing to warn about, so one click loads level 1 and no warning
		// clone exists.
		Assert.Null(GameObject.Find("GUIWarning(Clone)"));
	}

	[Fact]
	public void ResumeLoadsGameScene()
	{
		PlayerPrefs.SetString("GameStatus", "saved");
		Start();
		scene.resume.transform.GetChild(0).SendMessage("OnMouseDown");
		Assert.Equal(1, Application.loadedLevel);
		// Resume loads the game but leaves the save key in place.
		Assert.True(PlayerPrefs.HasKey("GameStatus"));
	}

	[Fact]
	public void OptionsAndBackSwapPanelsAndBackShowsNextQuotation()
	{
		Start();
		string first = scene.quotation.guiText.text;
		scene.options.SendMessage("OnMouseDown");
		// One frame after Options runs the scene's update, which enables SpeedControl, before the
		// checks.
		Frame();
		Assert.All(scene.panels, p => Assert.True(p.activeSelf));
		Assert.False(scene.newGame.activeSelf || scene.options.activeSelf || scene.quotation.activeSelf || scene.title.activeSelf);
		Assert.True(scene.back.activeSelf);
		Assert.True(scene.stuff.GetComponent<SpeedControl>().enabled);

		scene.back.transform.GetChild(0).SendMessage("OnMouseDown");
		Assert.All(scene.panels, p => Assert.False(p.activeSelf));
		Assert.True(scene.newGame.activeSelf && scene.quotation.activeSelf && scene.author.activeSelf);
		Assert.False(scene.back.activeSelf || scene.stuff.GetComponent<SpeedControl>().enabled);
		Assert.NotEqual(first, scene.quotation.guiText.text);
	}

	[Fact]
	public void QuotationsComeFromFileAndCycleThroughAllTenWithAuthors()
	{
		// Each line holds a quotation and its author split by '*'. NEWLINE in the quotation stands
		// for a line break.
		string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Quotations.txt"));
		Assert.Equal(10, lines.Length);
		Start();
		var shown = new List<string>();
		for (int i = 0; i < 11; i++)
		{
			// Single throws if the shown text matches no line or more than one, so it also checks
			// the text is the file's line with only NEWLINE replaced.
			string line = lines.Single(l => l.Split('*')[0].Replace("NEWLINE", "\n") == scene.quotation.guiText.text);
			Assert.Equal(line.Split('*')[1], scene.author.guiText.text);
			// Two-line quotations put the author lower: y 0.33 with NEWLINE, 0.36 without,
			// compared to three decimals.
			Assert.Equal(line.Contains("NEWLINE") ? 0.33f : 0.36f, scene.author.transform.position.y, 3);
			shown.Add(line);
			// Half-way through, the scene is loaded again: the order goes on.
			if (i == 4) { Application.LoadLevel(0); Start(); continue; }
			// Options, a frame, then Back moves to the next quotation. Here Back gets the message
			// on the button itself.
			scene.options.SendMessage("OnMouseDown");
			Frame();
			scene.back.SendMessage("OnMouseDown");
		}
		// Eleven readings: ten distinct first ones show every line came once, even across the
		// reload, and the eleventh equal to the first shows the order wraps after ten.
		Assert.Equal(10, shown.Take(10).Distinct().Count());
		Assert.Equal(shown[0], shown[10]);
	}

	[Fact]
	public void SettingTogglesFlipTheirSettingAndTextures()
	{
		Start();
		var toggles = new (GameObject button, string name, Func<bool> on)[]
		{
			(scene.music, "Music", () => !OpeningSceneSetup.MusicOff),
			(scene.narration, "Voices", () => !OpeningSceneSetup.NarrationOff),
			(scene.sfx, "Sfx", () => !OpeningSceneSetup.sfxOff),
			(scene.cc, "CC", () => OpeningSceneSetup.CCOn),
			(scene.invertY, "InvertY", () => OpeningSceneSetup.YOn),
		};
		foreach (var t in toggles)
		{
			// Each toggle is checked from the state Start left it in. A toggle starting on goes
			// MusicOn, MusicOnHover, then MusicOffHover after the click, and MusicOff on exit.
			bool before = t.on();
			string state = before ? "On" : "Off", flipped = before ? "Off" : "On";
			Assert.Equal(t.name + state, Texture(t.button));
			t.button.SendMessage("OnMouseEnter");
			Assert.Equal(t.name + state + "Hover", Texture(t.button));
			t.button.SendMessage("OnMouseDown");
			Assert.Equal(!before, t.on());
			Assert.Equal(t.name + flipped + "Hover", Texture(t.button));
			t.button.SendMessage("OnMouseExit");
			Assert.Equal(t.name + flipped, Texture(t.button));
		}
		// The loop has flipped sfx once, leaving audio muted; one more click unmutes it.
		Assert.True(scene.stuff.audio.mute);
		scene.sfx.SendMessage("OnMouseDown");
		Assert.False(scene.stuff.audio.mute);
	}

	[Fact]
	public void ProfessorMessageAndCreditsToggleOnAndOff()
	{
		Start();
		Assert.False(Drawn("ProfessorMessage") || Drawn("Credits"));
		// Clicks the immediate-mode button 50 px from the left and 40 px above the bottom. A Frame
		// is needed before Drawn sees the window.
		Engine.ClickGUI(50, Screen.height - 40);
		Frame();
		Assert.True(Drawn("ProfessorMessage"));
		// The bottom-right button opens the credits alongside the message.
		Engine.ClickGUI(Screen.width - 100, Screen.height - 40);
		Frame();
		Assert.True(Drawn("ProfessorMessage") && Drawn("Credits"));
		// A second click on the same spot hides the message only; credits stay, so the two windows
		// toggle independently.
		Engine.ClickGUI(50, Screen.height - 40);
		Frame();
		Assert.False(Drawn("ProfessorMessage"));
		Assert.True(Drawn("Credits"));
	}

	[Fact]
	public void ResetAllClearsEveryPlayerPref()
	{
		PlayerPrefs.SetString("GameStatus", "saved");
		PlayerPrefs.SetFloat("playerspeed", 2f);
		// A bare object carrying NewGame stands in as the reset-all button; its hand texture is
		// assigned directly.
		GameObject reset = Make("GUIResetAll", typeof(NewGame));
		reset.GetComponent<NewGame>().hand = Art<Texture2D>("Hand");
		reset.SendMessage("OnMouseEnter");
		Assert.Equal("Hand", UnityEngine.Cursor.texture.name);
		reset.SendMessage("OnMouseDown");
		// Every key is gone, including playerspeed, which is not part of the save status.
		Assert.False(PlayerPrefs.HasKey("GameStatus") || PlayerPrefs.HasKey("playerspeed"));
	}
}
