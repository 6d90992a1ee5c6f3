/*
 * Tests the older island menu scripts on hand-built GUITexture buttons rather than a built game
 * scene: hover textures, the instructions toggle, quitting, and Play fading the music over
 * musicFadeTime before loading level 1. The constructor registers "Scene1" and "island" as the
 * levels, so level 1 is the island. Each test wires the script's public fields itself and runs a
 * Frame, so the music is already playing before any click is sent. MenuButtons2 is clicked through
 * Engine.ClickGUI at screen positions worked out from its rects, instead of through OnMouseDown.
 */
using UnityEngine;
using Xunit;

/// <summary>The older island menu: MenuButtons, MenuButtons2, PlayMenu and QuitMenu.</summary>
public class IslandMenuTests : HostTest
{
	public IslandMenuTests() { Engine.SetLevels("Scene1", "island"); }

	/// <summary>
	/// Each button needs a GUITexture for its textures, an AudioSource for the music and the script
	/// under test.
	/// </summary>
	static GameObject Button(string name, System.Type script)
	{
		return Make(name, typeof(GUITexture), typeof(AudioSource), script);
	}

	[Fact]
	public void MenuButtonsToggleInstructionsQuitAndPlayFadesMusicThenLoadsIsland()
	{
		GameObject inst = Make("Instructions", typeof(GUITexture));
		inst.guiTexture.enabled = false;
		MenuButtons play = null, help = null, quit = null;
		foreach (string name in new[] { "Play", "Help", "Quit" })
		{
			var b = Button(name, typeof(MenuButtons)).GetComponent<MenuButtons>();
			b.normalTexture = Art<Texture2D>("normal");
			b.rollOverTexture = Art<Texture2D>("rollover");
			b.backRollOverTexture = Art<Texture2D>("backrollover");
			b.Inst = inst.guiTexture;
			b.Quit = b.Play = b.guiTexture;
			b.downloadingText = Make("Downloading", typeof(GUIText)).guiText;
			b.musicFadeTime = 0.5f;
			// Only one role flag is set on each button, so the same MenuButtons script acts as
			// Play, Help or Quit.
			if (name == "Play") { play = b; b.playButton = true; }
			if (name == "Help") { help = b; b.instructionsButton = true; }
			if (name == "Quit") { quit = b; b.quitButton = true; }
		}
		Frame();
		Assert.True(play.audio.isPlaying && play.audio.loop);

		// The first help click shows the instructions and swaps in the back-rollover texture, and
		// the second click hides them again.
		help.SendMessage("OnMouseDown");
		Assert.True(inst.guiTexture.enabled);
		Assert.Equal("backrollover", help.guiTexture.texture.name);
		help.SendMessage("OnMouseDown");
		Assert.False(inst.guiTexture.enabled);

		play.SendMessage("OnMouseEnter");
		Assert.Equal("rollover", play.guiTexture.texture.name);
		play.SendMessage("OnMouseDown");
		// With musicFadeTime 0.5, the volume is part way down after 0.25 seconds (between 0.05 and
		// 0.95), and after 0.35 more, 0.6 in total, level 1 has loaded.
		Engine.RunFor(0.25f);
		Assert.InRange(play.audio.volume, 0.05f, 0.95f);
		Engine.RunFor(0.35f);		// the fade lasts musicFadeTime
		Assert.Equal(1, Application.loadedLevel);

		Assert.False(Application.isQuitting);
		quit.SendMessage("OnMouseDown");
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void MenuButtonsPlayWithNoFadeTimeLoadsIsland()
	{
		// No textures, fade time or downloading text are set, so this checks that Play still loads
		// level 1 within two frames when those fields are left empty.
		var play = Button("Play", typeof(MenuButtons)).GetComponent<MenuButtons>();
		play.playButton = true;
		play.Play = play.guiTexture;
		Frame();
		play.SendMessage("OnMouseDown");
		Frame(2);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PlayMenuFadesMusicOutThenLoadsIslandAndQuitMenuQuits()
	{
		var play = Button("Play", typeof(PlayMenu)).GetComponent<PlayMenu>();
		play.normalTexture = Art<Texture2D>("normal");
		play.rollOverTexture = Art<Texture2D>("rollover");
		play.downloadingText = Make("Downloading", typeof(GUIText)).guiText;
		play.musicFadeTime = 0.5f;
		var quit = Button("Quit", typeof(QuitMenu)).GetComponent<QuitMenu>();
		quit.rollOverTexture = Art<Texture2D>("quitrollover");
		play.Quit = quit.guiTexture;
		Frame();
		Assert.True(play.audio.isPlaying);

		play.SendMessage("OnMouseEnter");
		Assert.Equal("rollover", play.guiTexture.texture.name);
		play.SendMessage("OnMouseDown");
		// The volume is sampled at 0.1 and at 0.3 seconds; by the second sample it must have
		// dropped at least 0.1 and still be above 0.05.
		Engine.RunFor(0.1f);
		float early = play.audio.volume;
		Engine.RunFor(0.2f);
		Assert.InRange(play.audio.volume, 0.05f, early - 0.1f);
		Engine.RunFor(0.3f);
		Assert.Equal(1, Application.loadedLevel);

		quit.SendMessage("OnMouseEnter");
		Assert.Equal("quitrollover", quit.guiTexture.texture.name);
		// QuitMenu quits on OnMouseUp, while MenuButtons quits on OnMouseDown.
		quit.SendMessage("OnMouseUp");
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void MenuButtons2GuiShowsInstructionsAndPlayLoadsIsland()
	{
		GameObject inst = Make("Instructions", typeof(GUITexture));
		inst.guiTexture.enabled = false;
		var menu = Make("Menu", typeof(AudioSource), typeof(MenuButtons2)).GetComponent<MenuButtons2>();
		menu.menuArea = new Rect(0.25f, 0.25f, 300, 300);
		menu.playButton = new Rect(0, 0, 100, 30);
		menu.instructionsButton = new Rect(0, 50, 100, 30);
		menu.quitButton = new Rect(0, 100, 100, 30);
		menu.musicFadeTime = 0.5f;
		menu.Inst = inst.guiTexture;
		Frame();
		// The click positions treat menuArea's 0.25 as a fraction of the screen. Clicking at y
		// plus 60 lands inside the instructions rect (50 to 80), and y plus 10 lands inside play
		// (0 to 30).
		float x = Screen.width * 0.25f + 10, y = Screen.height * 0.25f;

		Engine.ClickGUI(x, y + 60);
		Frame(2);
		Assert.True(inst.guiTexture.enabled);
		Engine.ClickGUI(x, y + 110);
		Frame(2);
		Assert.False(inst.guiTexture.enabled);
		Assert.False(Application.isQuitting);

		Engine.ClickGUI(x, y + 10);
		Engine.RunFor(1.5f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MenuButtons2QuitButtonQuits()
	{
		var menu = Make("Menu", typeof(AudioSource), typeof(MenuButtons2)).GetComponent<MenuButtons2>();
		menu.quitButton = new Rect(0, 100, 100, 30);
		Frame();
		// With no menuArea set, the quit rect is clicked at raw screen pixels: 110 falls between
		// 100 and 130.
		Engine.ClickGUI(10, 110);
		Frame();
		Assert.True(Application.isQuitting);
	}
}
