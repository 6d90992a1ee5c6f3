/*
 * Drives the built game scene through its in-game menu, mouse look, save-and-quit,
 * quit-and-resume, teleport pads, map key and hint panel, and checks cameras, components,
 * PlayerPrefs and statics after each step. Each test calls Load first to build a GameScene and
 * cache the main camera's HomeBaseRaycast. It then advances with Frame so that scripts' start and
 * update code runs before the assertions. Teleport is the shared way into a module: it clicks a
 * destination button and then fires the Home Base pad trigger. PlayerPrefs written within a test
 * carry over into a second Load in that test, and the resume test relies on this.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Issue 6 in the game scene: the in-game menu, saving and resuming, teleport, maps and hints.
/// </summary>
public class GameMenuTests : HostTest
{
	/// <summary>
	/// Each Load reassigns this, so helpers and asserts always read the most recently built scene.
	/// </summary>
	GameScene s;
	/// <summary>
	/// Cached per Load because several tests expect this raycaster to be off while a menu or module
	/// is active and on again afterwards.
	/// </summary>
	HomeBaseRaycast homeRC;

	/// <summary>
	/// Must run before any other helper or assert, or s and homeRC are still null.
	/// </summary>
	void Load()
	{
		s = GameScene.Build();
		homeRC = s.MainCamera.GetComponent<HomeBaseRaycast>();
	}

	/// <summary>Picks module m at the Home Base buttons and steps on the Home Base pad.</summary>
	void Teleport(int m)
	{
		// Aiming at the destination button and pressing Fire1 picks module m, and the Frame lets
		// the press be handled before the pad is triggered.
		s.LookAt(s["DestinationMod" + m]);
		Engine.PressButton("Fire1");
		Frame();
		// The pad trigger is sent directly with the player's collider rather than by walking onto
		// it, and the last frame lets the switch settle before callers check rooms and raycasters.
		s.PlatformHome.SendMessage("OnTriggerEnter", s.Player.collider);
		Frame();
	}

	/// <summary>
	/// The hint list and hint total use tk2dTextMesh, not GUIText, so their text is read through
	/// this.
	/// </summary>
	static string Text(GameObject go) { return go.GetComponent<tk2dTextMesh>().text; }

	[Fact]
	public void EscOpensMenuAndBackToGameReturnsWithRaycaster()
	{
		Load();
		Frame();

		// Escape turns the menu camera on and stops the player's CharacterMotor and the Home Base
		// raycaster, and General.whichRC keeps "HomeBaseRC", which the test then expects to come
		// back enabled.
		Engine.PressKey(KeyCode.Escape);
		Frame();
		Assert.True(s.MenuCamera.camera.enabled);
		Assert.False(s.Player.GetComponent<CharacterMotor>().enabled);
		Assert.False(homeRC.enabled);
		Assert.Equal("HomeBaseRC", General.whichRC);

		s["GUIBackToGame"].SendMessage("OnMouseDown");
		// Eight frames give the return to the game time to finish before the cameras and controls
		// are checked.
		Frame(8);
		Assert.False(s.MenuCamera.camera.enabled);
		Assert.True(s.Player.GetComponent<CharacterMotor>().enabled);
		Assert.True(s.MainCamera.GetComponent<MouseLook>().enabled);
		Assert.True(homeRC.enabled);
	}

	[Fact]
	public void MouseTurnsThePlayerAndPitchesTheCameraWhichInvertYFlips()
	{
		Load();
		Frame();
		Engine.SetAxis("Mouse X", 2);
		Engine.SetAxis("Mouse Y", 5);
		Frame();
		Assert.Equal(30f, s.Player.transform.eulerAngles.y, 3);
		Assert.Equal(30f, s.MainCamera.transform.eulerAngles.y, 3);		// turned once, with the player
		Assert.Equal(350f, s.MainCamera.transform.localEulerAngles.x, 3);	// 10 degrees up

		// Worked numbers: Mouse Y 5 raised the pitch 10 degrees to 350, so 2 degrees per unit;
		// once inverted, Mouse Y 10 moves it 20 degrees the other way, from 350 to 10, below the
		// horizon.
		s["GUIInvertY"].SendMessage("OnMouseDown");
		Engine.SetAxis("Mouse Y", 10);
		Frame();
		Assert.Equal(10f, s.MainCamera.transform.localEulerAngles.x, 3);		// the same way of the mouse now looks down
	}

	[Fact]
	public void SaveAndQuitStoresGameAndLoadsMainMenuButNotOnPlantPlatform()
	{
		Load();
		Frame();
		// Position, points, garden2Spent and playerspeed are set so the later save can be checked
		// to keep the first two and clear the other two.
		s.Player.transform.position = new Vector3(3, 1, 4);
		new Score().TotalPoints = 25;
		Score.garden2Spent = 5;
		PlayerPrefs.SetFloat("playerspeed", 2f);

		// With FinishedFocus true the click leaves level 1 loaded and writes no GameStatus, so
		// nothing is saved on the plant platform.
		BuildTrigger.FinishedFocus = true;
		s["GUISave&QuitBG"].SendMessage("OnMouseDown");
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(PlayerPrefs.HasKey("GameStatus"));

		// With the flag cleared the same button saves and loads level 0: GameStatus becomes
		// "inprogress", the position is split into PlayerX, PlayerY and PlayerZ, points go to
		// TotalPoints, garden2Spent is zeroed and the playerspeed key is deleted.
		BuildTrigger.FinishedFocus = false;
		s["GUISave&QuitBG"].SendMessage("OnMouseDown");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal("inprogress", PlayerPrefs.GetString("GameStatus"));
		Assert.Equal(new Vector3(3, 1, 4), new Vector3(PlayerPrefs.GetFloat("PlayerX"), PlayerPrefs.GetFloat("PlayerY"), PlayerPrefs.GetFloat("PlayerZ")));
		Assert.Equal(25, PlayerPrefs.GetInt("TotalPoints"));
		Assert.Equal(0, Score.garden2Spent);
		Assert.False(PlayerPrefs.HasKey("playerspeed"));
	}

	[Fact]
	public void QuittingSavesAndGameResumesInModuleWithItemsAndScore()
	{
		Load();
		Frame();
		// Picking up the matchbox before leaving gives the resumed game a hidden Matchbox to
		// restore.
		s.LookAt(s["Matchbox"]);
		Engine.PressButton("Fire1");
		Frame();
		Teleport(2);
		s.Player.transform.position = new Vector3(5, 1, 6);
		new Score().TotalPoints = 30;
		// Set where those jobs happen: the chest looked at with the key, the lab doors opened.
		PlayerPrefs.SetString("Chesttriggered", "true");
		PlayerPrefs.SetString("Firetriggered", "true");
		PlayerPrefs.SetString("PasswordOn", "false");
		// Quitting is simulated by sending OnApplicationQuit to StartupStuff, which must write
		// GameStatus "inprogress" so that the next Load resumes the game.
		s.StartupStuff.SendMessage("OnApplicationQuit");
		Assert.Equal("inprogress", PlayerPrefs.GetString("GameStatus"));

		// The PlayerPrefs written by the quit are still present for this second Load, and every
		// assert below depends on reading them back.
		Load();
		Frame(2);
		Assert.Equal(new Vector3(5, 1, 6), s.Player.transform.position);
		Assert.True(s.Rooms[1].activeSelf);
		Assert.False(s.Rooms[0].activeSelf || s.HomeBaseRooms[0].activeSelf);
		Assert.True(s.MainCamera.GetComponent<Mod2Raycast>().enabled);
		Assert.False(homeRC.enabled);
		// The Home Base pad's exit must point at module 2's pad, Pads[1], because Pads is indexed
		// from zero while modules count from one.
		Assert.Equal(s.Pads[1].transform, s.PlatformHome.GetComponent<teleport>().exit);
		Assert.False(s["Matchbox"].renderer.enabled);
		Assert.True(s["Mod2Room/FireMod2"].particleSystem.isPlaying);
		Assert.True(Mod1Raycast.chesttriggered);
		Assert.True(DoorManager.CorrectPW);
		Assert.Equal("30", s["GUIScore"].guiText.text);
		// HomeBaseRooms[1] is only checked after three seconds, so it is expected to turn off some
		// time after resuming, not at once.
		Engine.RunFor(3);
		Assert.False(s.HomeBaseRooms[1].activeSelf);
	}

	[Fact]
	public void TeleportWarnsWithoutDestinationThenTakesPlayerToModuleAndHome()
	{
		// Saved before Load so that entering module 1 can be checked to read the hint and the
		// count back.
		PlayerPrefs.SetString("Mod1Text3", "A saved hint");
		PlayerPrefs.SetInt("Mod1QCount", 4);
		Load();
		Frame();
		Collider player = s.Player.collider;

		// Stepping on the Home Base pad with no destination picked spawns a GUIWarning clone,
		// which is expected to be gone after 3.1 seconds while the player stays at Home Base.
		s.PlatformHome.SendMessage("OnTriggerEnter", player);
		GameObject warning = GameObject.Find("GUIWarning(Clone)");
		Assert.Equal("Hmm... maybe pick a destination first", warning.transform.Find("WarningText").guiText.text);
		Engine.RunFor(3.1f);
		// Unity's overloaded == treats a destroyed object as null, which is why the comparison is
		// used here instead of Assert.Null.
		Assert.True(warning == null);
		Assert.True(s.HomeBaseRooms[0].activeSelf);

		Teleport(1);
		Transform pad = s.Pads[0].transform;
		// Arrival puts the player 0.6 above the pad: for example, a pad at y 2 leaves the player
		// at y 2.6.
		Assert.Equal(pad.position + new Vector3(0, 0.6f, 0), s.Player.transform.position);
		Assert.True(s.Rooms[0].activeSelf);
		Assert.False(s.HomeBaseRooms[2].activeSelf);
		Assert.True(s.MainCamera.GetComponent<Mod1Raycast>().enabled);
		Assert.False(homeRC.enabled);
		// The count 4 and the hint come from the PlayerPrefs set before Load, and the hint list
		// shows the hint with a "< " prefix on its first line.
		Assert.Equal("4 of 10 questions answered in this module", s["GUIQuestionCount"].guiText.text);
		Assert.Equal("< A saved hint", Text(s["HintListText1"]));
		Assert.True(s["Mod1Text3"].renderer.enabled);
		// Ten seconds in module 1 are expected to spawn a RatModel clone.
		Engine.RunFor(10);
		Assert.NotNull(GameObject.Find("RatModel(Clone)"));

		// Standing on the arrival pad does not bounce back; stepping off and on again goes home.
		s.Pads[0].SendMessage("OnTriggerEnter", player);
		Assert.True(s.Rooms[0].activeSelf);
		s.Pads[0].SendMessage("OnTriggerExit", player);
		s.Pads[0].SendMessage("OnTriggerEnter", player);
		s.PlatformHome.SendMessage("OnTriggerEnter", player);
		Frame();
		// Going home also puts the player 0.6 above PlatformHome, hides the module room, swaps
		// Mod1Raycast back for the Home Base raycaster, hides the question count and empties the
		// hint list.
		Assert.Equal(s.PlatformHome.transform.position + new Vector3(0, 0.6f, 0), s.Player.transform.position);
		Assert.False(s.Rooms[0].activeSelf);
		Assert.True(s.HomeBaseRooms[2].activeSelf);
		Assert.False(s.MainCamera.GetComponent<Mod1Raycast>().enabled);
		Assert.True(homeRC.enabled);
		Assert.False(s["GUIQuestionCount"].activeSelf);
		Assert.Equal("", Text(s["HintListText1"]));
	}

	[Fact]
	public void MapKeyWarnsAtHomeAndTogglesTheModuleMap()
	{
		Load();
		Frame();
		// At Home Base the m key only warns, and the Maps component on StartupStuff stays
		// disabled.
		Engine.PressKey("m");
		Frame();
		Assert.Equal("Maps are only available when you're exploring a destination",
			GameObject.Find("GUIWarning(Clone)").transform.Find("WarningText").guiText.text);
		Assert.False(s.StartupStuff.GetComponent<Maps>().enabled);

		// In module 3 the map key sets MapsOn and stops the motor. Engine.drawn records what was
		// drawn, so the asserts look in it for the Map3 texture and the module's caption.
		Teleport(3);
		Engine.PressKey("m");
		Frame(2);
		Assert.True(s.General.MapsOn);
		Assert.False(s.Player.GetComponent<CharacterMotor>().enabled);
		Assert.Contains(Engine.drawn, d => d.texture != null && d.texture.name == "Map3");
		Assert.Contains(Engine.drawn, d => d.text == "Question locations for \nthe Medieval village");

		// A second m press turns the map off and gives the motor back.
		Engine.PressKey("m");
		Frame();
		Assert.False(s.StartupStuff.GetComponent<Maps>().enabled);
		Assert.True(s.Player.GetComponent<CharacterMotor>().enabled);
	}

	[Fact]
	public void ClickingHintSphereRevealsHintOnceAndGetHintsReloadsIt()
	{
		Load();
		Frame();
		Teleport(2);
		GameObject text = s["Mod2Text4"];
		Assert.False(text.renderer.enabled);

		// Two Fire1 presses at Sphere4 must add the hint only once, so HintListText2 stays empty
		// and HintTotal reads "1 of 10 hints".
		s.LookAt(s["Mod2Room/Sphere4"]);
		for (int click = 0; click < 2; click++)
		{
			Engine.PressButton("Fire1");
			Frame();
		}
		Assert.True(text.renderer.enabled);
		Assert.Equal("< " + Text(text), Text(s["HintListText1"]));
		Assert.Equal("", Text(s["HintListText2"]));
		Assert.Equal("1 of 10 hints", Text(s["HintTotal"]));
		// The revealed hint's text is stored under its object's name, Mod2Text4, and GetHints
		// below rebuilds the list from that key.
		Assert.Equal(Text(text), PlayerPrefs.GetString("Mod2Text4"));

		HintList list = s.HintList.GetComponent<HintList>();
		// After DeleteAllHints, GetHints("PlatformMod2") must restore exactly the same single
		// line.
		list.DeleteAllHints();
		list.GetHints("PlatformMod2");
		Assert.Equal("< " + Text(text), Text(s["HintListText1"]));
		Assert.Equal("", Text(s["HintListText2"]));
	}

	[Fact]
	public void HKeyAndCloseHintsCloseThePanelAndBringTheRaycasterBack()
	{
		Load();
		Frame();
		Teleport(1);
		Mod1Raycast rc = s.MainCamera.GetComponent<Mod1Raycast>();

		// h opens the hints camera and disables module 1's raycaster, and a second h closes it;
		// the eight frames give the close time to finish.
		Engine.PressKey("h");
		Frame();
		Assert.True(s.HintsCamera.camera.enabled);
		Assert.False(rc.enabled);
		Engine.PressKey("h");
		Frame(8);
		Assert.False(s.HintsCamera.camera.enabled);
		Assert.True(rc.enabled);

		Engine.PressKey("h");
		Frame();
		// CloseHints must leave the same state as an h press and also clear General.HintsOn. The
		// last h press checks that the panel can still be opened afterwards.
		s["CloseHints"].SendMessage("OnMouseDown");
		Frame(8);
		Assert.False(s.HintsCamera.camera.enabled);
		Assert.False(s.General.HintsOn);
		Assert.True(s.Player.GetComponent<CharacterMotor>().enabled);
		Assert.True(rc.enabled);
		Engine.PressKey("h");
		Frame();
		Assert.True(s.HintsCamera.camera.enabled);
	}
}
