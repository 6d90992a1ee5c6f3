/*
 * Builds, in code, the objects the opening menu's scripts need, then fills their fields as a scene
 * would. The constructor runs in a fixed order: the warning prefab is registered, the plain
 * objects, buttons, toggles and quality items are made, and then OpeningSceneSetup,
 * changeQuotation and every OpeningSceneButtons get references to them. The public fields keep
 * those objects so a caller can read the menu's state or send clicks.
 */
using System;
using UnityEngine;

/// <summary>
/// The host's part for the opening scene (level 0, "Scene1"): makes the objects the menu scripts
/// look up or are wired to, as the scene would hold them, and the GUIWarning prefab's objects.
/// Art is blank placeholders.
/// </summary>
public class OpeningScene
{
	public GameObject stuff, newGame, resume, options, back, exit, title, quotation, author, loading, icon;
	public GameObject music, narration, cc, sfx, invertY;
	public GameObject[] panels;

	/// <summary>
	/// An empty texture named after the art it replaces, so each one can be told apart by name.
	/// </summary>
	static Texture2D Art(string name) { return new Texture2D { name = name }; }

	static GameObject Make(string name, params Type[] components) { return new GameObject(name, components); }

	/// <summary>A button: the background (GUITexture) with its label (GUIText) as child 0, both
	/// carrying OpeningSceneButtons.</summary>
	static GameObject Button(string name, string label)
	{
		// Both the background and the label carry OpeningSceneButtons, so the wiring loop at the
		// end of the constructor finds both through GetComponentsInChildren and gives each the
		// same references. The label is the only child, which makes it child 0.
		GameObject bg = Make(name + "BG", typeof(GUITexture), typeof(OpeningSceneButtons));
		GameObject text = Make(name, typeof(GUIText), typeof(OpeningSceneButtons));
		text.transform.parent = bg.transform;
		text.guiText.text = label;
		return bg;
	}

	static GameObject Toggle(string name, Type script)
	{
		GameObject go = Make(name, typeof(GUITexture), script);
		Texture2D[] items = { Art(name + "On"), Art(name + "Off"), Art(name + "OnHover"), Art(name + "OffHover") };
		// Reflection lets one helper serve five script types that each expose a public MenuItems
		// field. The textures go in as On, Off, OnHover, OffHover.
		script.GetField("MenuItems").SetValue(go.GetComponent(script), items);
		return go;
	}

	public OpeningScene()
	{
		// WarningText and WarningBG are children looked up by name under the registered prefab.
		GameObject warning = Make("GUIWarning");
		Make("WarningText", typeof(GUIText)).transform.parent = warning.transform;
		Make("WarningBG", typeof(GUITexture)).transform.parent = warning.transform;
		Engine.RegisterPrefab("GUIWarning", warning);

		stuff = Make("OpeningSceneStuff", typeof(AudioSource), typeof(OpeningSceneSetup), typeof(SpeedControl), typeof(SpeedConstants), typeof(changeQuotation));
		title = Make("GUITitle", typeof(GUIText));
		quotation = Make("Quotation", typeof(GUIText));
		author = Make("Author", typeof(GUIText));
		loading = Make("Loading", typeof(GUIText));
		exit = Make("GUIExit", typeof(GUITexture));
		panels = new GameObject[6];
		string[] panelNames = { "Instructions", "SoundMenu", "PlayerMenu", "VideoMenu", "MouseMenu", "OptionsTitle" };
		// The index order counts: 0 to 5 are assigned to instructions, soundmenu, playermenu,
		// videomenu, mousemenu and optionsTitle, both in the setup script and in every button.
		for (int i = 0; i < panels.Length; i++) panels[i] = Make(panelNames[i], typeof(GUIText));
		newGame = Button("GUINewGame", "New Game");
		resume = Button("GUIResumeGame", "Resume");
		options = Button("GUIOptions", "Options");
		back = Button("GUIScene1Back", "Back");

		music = Toggle("Music", typeof(MusicOnOff));
		narration = Toggle("Voices", typeof(NarrationOnOff));
		cc = Toggle("CC", typeof(CCOnOff));
		sfx = Toggle("Sfx", typeof(SfxOnOff));
		invertY = Toggle("InvertY", typeof(InvertYOnOff));
		icon = Make("QualityIcon", typeof(GUITexture));
		// All six quality objects share one icon object, and each gets two textures: the plain
		// one, then the hover one.
		foreach (string level in new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" })
		{
			quality q = Make(level, typeof(GUITexture), typeof(quality)).GetComponent<quality>();
			q.icon = icon;
			q.MenuItems = new[] { Art(level), Art(level + "Hover") };
		}

		var setup = stuff.GetComponent<OpeningSceneSetup>();
		setup.instructions = panels[0];
		setup.soundmenu = panels[1];
		setup.playermenu = panels[2];
		setup.videomenu = panels[3];
		setup.mousemenu = panels[4];
		setup.optionsTitle = panels[5];
		setup.title = title;
		setup.optionsButton = options;
		setup.resumeButton = resume;
		setup.backButton = back;
		setup.newGameButton = newGame;
		setup.loadingsprite = Make("LoadingSprite");
		setup.GUIpercentloaded = Make("GUIPercentLoaded", typeof(GUIText));
		setup.musiconoff = music.GetComponent<MusicOnOff>();
		setup.narrationonoff = narration.GetComponent<NarrationOnOff>();
		setup.cconoff = cc.GetComponent<CCOnOff>();
		setup.sfxonoff = sfx.GetComponent<SfxOnOff>();
		setup.invertyonoff = invertY.GetComponent<InvertYOnOff>();
		setup.message = Art("ProfessorMessage");
		setup.credits = Art("Credits");
		setup.myskin = new GUISkin();

		var quote = stuff.GetComponent<changeQuotation>();
		quote.Quotation = quotation.guiText;
		quote.Author = author.guiText;

		// Each button yields two components, one on the background and one on the label, and both
		// get identical references.
		foreach (GameObject button in new[] { newGame, resume, options, back })
			foreach (OpeningSceneButtons b in button.GetComponentsInChildren<OpeningSceneButtons>())
			{
				b.hand = Art("Hand");
				b.button = Art("Button");
				b.buttonhover = Art("ButtonHover");
				b.NewGameButton = newGame;
				b.BackButton = back;
				b.ResumeButton = resume;
				b.optionButton = options;
				b.exitbutton = exit;
				b.Title = title;
				b.instructions = panels[0];
				b.soundmenu = panels[1];
				b.playermenu = panels[2];
				b.videomenu = panels[3];
				b.mousemenu = panels[4];
				b.optionsTitle = panels[5];
				b.quotation = quotation;
				b.author = author;
				b.Loading = loading;
			}
	}
}
