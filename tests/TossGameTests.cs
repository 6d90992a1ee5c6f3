/*
 * Tests the water-cannon toss game, the creatures, the effects and the player controls in the game
 * scene. Load can set the Platform pref, then builds the scene. Enter makes the focus click and
 * the nozzle click that opens the game, asserts the camera swap, and can press Start. Shoot
 * presses Fire1 for a frame and returns the launched item. HitTarget delivers the hit the way the
 * engine would. Game state is read mostly from AllGlobal statics: the current plant, the Plant
 * deck, ShotsLeft and ReadyToFire.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Issue 9 in the game scene: the plant toss game, the creatures and effects, the player controls.
/// </summary>
public class TossGameTests : HostTest
{
	GameScene s;
	/// <summary>
	/// Read through s each time, so it always reflects the current scene.
	/// </summary>
	AllGlobal Globals { get { return s.AllGlobals.GetComponent<AllGlobal>(); } }
	string Text(string name) { return s[name].guiText.text; }

	/// <summary>Each item's target and the message it gets there (CubeResponse).</summary>
	static readonly Dictionary<string, string> targets = new Dictionary<string, string> { { "Broccoli", "FlowerCollider" },
		{ "Aubergine", "Barrel1Collider" }, { "Bread", "BagCollider" }, { "Leek", "BoxCollider" }, { "Mushroom", "TireCollider" },
		{ "Potato", "CrateCollider" }, { "Carrot", "Barrel2Collider" } };

	void Load(string platform = null)
	{
		// The pref is written before Build, so the new scene starts in that module.
		if (platform != null) PlayerPrefs.SetString("Platform", platform);
		s = GameScene.Build();
		Frame(2);
	}

	/// <summary>In module m's room, as the teleport leaves the player there.</summary>
	void Visit(int m)
	{
		PlayerPrefs.SetString("Platform", "PlatformMod" + m);
		// Rooms is zero-based, so module m is at index m - 1.
		s.Rooms[m - 1].SetActive(true);
	}

	/// <summary>At the cannon, by a click on the water cannon's nozzle at Home Base; then Start clicked.</summary>
	void Enter(bool start = true)
	{
		Load();
		// The first click of the game only gives it focus (Focus).
		Engine.PressButton("Fire1");
		Frame();
		// Aiming the view at the nozzle makes the second Fire1 hit it.
		s.LookAt(s["Nozzle"]);
		Engine.PressButton("Fire1");
		Frame();
		Assert.True(s.PTCamera.camera.enabled && s.PTGameIsland.activeSelf && s.PTGameContainers.activeSelf && s["Nozzle"].audio.isPlaying);
		Assert.False(s.MainCamera.camera.enabled || s.MainCamera.GetComponent<HomeBaseRaycast>().enabled || s.Player.GetComponent<MouseLook>().enabled);
		if (start) s["GUIPTStartButtonBG"].SendMessage("OnMouseDown");
		Frame();
	}

	/// <summary>Fire1 for a frame; the item launched, if any.</summary>
	GameObject Shoot(string item = null)
	{
		Engine.PressButton("Fire1");
		Frame();
		// The tag defaults to the current plant. Items still waiting have gravity off, so the last
		// match with gravity on counts as launched; the result is null when nothing flew, as on
		// the arming shot.
		return GameObject.FindGameObjectsWithTag(item ?? AllGlobal.plant).LastOrDefault(g => g.rigidbody.useGravity);
	}

	/// <summary>The item reaches the target, delivered as the engine would: a trigger gets OnTriggerEnter, a solid collider OnCollisionEnter.</summary>
	void HitTarget(GameObject item, string target)
	{
		// A trigger collider gets OnTriggerEnter with the item's collider; a solid one gets
		// OnCollisionEnter with a Collision.
		if (s[target].collider.isTrigger) s[target].SendMessage("OnTriggerEnter", item.collider);
		else s[target].SendMessage("OnCollisionEnter", new Collision { collider = item.collider });
	}

	[Fact]
	public void StartDealsTheFirstItemAndArmsTheCannon()
	{
		Enter();

		Assert.True(Globals.StartDone && !Globals.MainCameraOn);
		Assert.True(s.PlantCamera.camera.enabled);
		Assert.Equal("Carrot", AllGlobal.plant);
		Assert.Equal("CARROT", Text("GUITextPlantPart"));
		Assert.True(AllGlobal.ReadyToFire);
		// ShotsLeft is 4 while the message says 3 tries: the first Fire1 after Start launches
		// nothing and uses one count.
		Assert.Equal(4, AllGlobal.ShotsLeft);
		Assert.Equal("Water cannon is ready. You have 3 tries", Text("GUIFire"));
		Assert.Equal("started", PlayerPrefs.GetString("PTGameStarted"));
		Assert.True(s["NozzleFinal"].GetComponent<MyMouseLook>().enabled);
		Assert.False(s["GUIPTCancelButtonBG"].activeSelf);
		Assert.True(s["GUIPTQuitNotice"].guiText.enabled);
	}

	[Fact]
	public void TurningTheNozzleAimsAtTheNextIslandAndLabelsIt()
	{
		Enter();
		// Places the nozzle 4 units in front of Fence along -z.
		s["NozzleFinal"].transform.position = s["Fence"].transform.position - new Vector3(0, 0, 4);
		Frame();
		Assert.True(s["YellowIslandID"].guiText.enabled);
		Assert.Equal("Fence", Text("YellowIslandID"));

		// Mouse axes turn the nozzle 5 degrees per unit: 9 gives 45, 6 gives 30, 4 gives 20.
		Engine.SetAxis("Mouse X", 9);		// 45 degrees right: the next target, 4 along
		Frame();
		Assert.False(s["YellowIslandID"].guiText.enabled);
		Assert.True(s["PinkIslandID"].guiText.enabled);
		Assert.Equal("Barrel1", Text("PinkIslandID"));

		Engine.SetAxis("Mouse Y", 6);		// 30 degrees up: over every target
		Frame();
		Assert.False(s["PinkIslandID"].guiText.enabled);
	}

	[Fact]
	public void ThreeMissesDealTheNextItem()
	{
		Enter();

		Assert.Null(Shoot());
		Assert.Equal(3, AllGlobal.ShotsLeft);
		GameObject carrot = Shoot();
		// A launched item flies at 1500 along z.
		Assert.Equal(new Vector3(0, 0, 1500), carrot.rigidbody.velocity);
		Assert.Equal("You have 2 tries left", Text("GUIFire"));
		Assert.Equal("2", Text("GUIShotCounter"));
		Shoot();
		Assert.Equal("You have 1 try left", Text("GUIFire"));
		Shoot();
		// After the third try the cannon disarms and the plant camera turns off until the next
		// item is dealt 1.6 seconds later.
		Assert.False(AllGlobal.ReadyToFire || s.PlantCamera.camera.enabled);

		Run(1.6f);
		Assert.Equal("Potato", AllGlobal.plant);
		Assert.Equal("POTATO", Text("GUITextPlantPart"));
		Assert.True(AllGlobal.ReadyToFire && s.PlantCamera.camera.enabled);
		Assert.Equal("3", Text("GUIShotCounter"));
		Assert.Equal("Water cannon is ready. You have 3 tries", Text("GUIFire"));
	}

	[Fact]
	public void OnlyTheRightTargetTakesTheItemOutOfTheDeck()
	{
		Enter();
		Shoot();
		GameObject carrot = Shoot();

		// A wrong target leaves the deck at all seven items and sets no hit.
		HitTarget(carrot, "Barrel1Collider");
		Assert.False(Globals.Hit);
		Assert.Equal(7, AllGlobal.Plant.Count);

		HitTarget(carrot, "Barrel2Collider");
		Assert.True(Globals.Hit);
		Assert.DoesNotContain("Carrot", AllGlobal.Plant);
		Assert.Contains("carrot", Text("GUITextMessages"));

		// Two seconds after a hit, Hit clears, Potato is dealt and the count resets to 3 tries.
		Run(2.1f);
		Assert.False(Globals.Hit);
		Assert.Equal("Potato", AllGlobal.plant);
		Assert.Equal(3, AllGlobal.ShotsLeft);
		Assert.True(AllGlobal.ReadyToFire && s.FireLocation.GetComponent<CannonRaycast>().enabled);
		Assert.Equal("Water cannon is ready. You have 3 tries", Text("GUIFire"));
	}

	[Fact]
	public void EmptyDeckWins()
	{
		Enter();
		// The arming shot; each of the seven loop shots then hits its own target.
		Shoot();
		for (int i = 0; i < 7; i++)
		{
			GameObject item = Shoot();
			HitTarget(item, targets[item.tag]);
			Run(2.1f);
		}
		Assert.Empty(AllGlobal.Plant);

		// Four more seconds bring the win text, the mystery plant and the quit ball.
		Run(4);
		Assert.StartsWith("You win!", s["GUIYouWinText"].guiText.text);
		Assert.Equal("to quit, aim black ball at target or type 'q'", Text("GUIAimQuitBall"));
		Assert.True(s["MysteryPlant"].renderer.enabled);
		Assert.True(PlantSelections.PTWon);
		Assert.Equal("gamewon", PlayerPrefs.GetString("PTWon"));
		Assert.NotNull(Shoot("QuitBall"));
	}

	[Theory]
	[InlineData("ball")]
	[InlineData("q")]
	[InlineData("cancel")]
	public void QuitGivesTheWalkBack(string how)
	{
		// Cancel is tried before Start, so Start is not pressed in that case.
		Enter(how != "cancel");
		// The quit ball's prefab collider is sent to the Quit trigger, as if the ball had reached
		// it.
		if (how == "ball") s["Quit"].SendMessage("OnTriggerEnter", s.Prefabs["QuitBall"].collider);
		if (how == "q") Engine.HoldKey("q");
		if (how == "cancel") s["GUIPTCancelGame"].SendMessage("OnMouseUp");
		Frame();

		Assert.True(s.MainCamera.camera.enabled && Globals.MainCameraOn);
		Assert.False(s.PTCamera.camera.enabled || s.PlantCamera.camera.enabled);
		Assert.True(s.MainCamera.GetComponent<HomeBaseRaycast>().enabled);
		Assert.True(s.MainCamera.GetComponent<MouseLook>().enabled && s.Player.GetComponent<MouseLook>().enabled);
		Assert.True(s["GUIMagnifier"].guiTexture.enabled);
		Assert.False(s.PTGameIsland.activeSelf || AllGlobal.ReadyToFire);
		Assert.True(QuitTossGame.quitTossGame);
	}

	[Fact]
	public void EnteringAgainAfterAQuitGivesAGameLikeTheFirst()
	{
		Enter();
		Shoot();
		Shoot();				// a miss: 2 tries left
		Engine.HoldKey("q");
		Frame();

		s["Nozzle"].audio.Stop();		// its narration has ended
		Engine.PressButton("Fire1");
		Frame();
		s["GUIPTStartButtonBG"].SendMessage("OnMouseDown");
		Frame();
		// Re-entering resets ShotsLeft to 4 even though two tries were used before quitting.
		Assert.Equal(4, AllGlobal.ShotsLeft);
		for (int i = 0; i < 4; i++) Shoot();		// the arming click and three tries
		Assert.False(s.PlantCamera.camera.enabled);
		Run(1.6f);
		Assert.True(AllGlobal.ReadyToFire && s.PlantCamera.camera.enabled);
	}

	[Theory]
	[InlineData("PlatformMod1", "Rat1", "RatModel")]
	[InlineData("PlatformMod2", "Spider1", "SpiderModel")]
	[InlineData("PlatformMod3", "Bat", "BatModel")]
	public void CreaturesComeOutInTheirModuleAndGo(string platform, string spawner, string creature)
	{
		Load(platform);
		// Nine seconds bring the first creature out at its spawner, and 10.1 more remove it.
		Run(9);

		GameObject first = GameObject.Find(creature + "(Clone)");
		Assert.Equal(s[spawner].transform.position, first.transform.position);
		Run(10.1f);
		Assert.True(first == null);
	}

	[Theory]
	[InlineData("SpiderStart", "SpiderModel")]
	[InlineData("BatStart", "BatModel")]
	public void StartZoneLetsOneCreatureOut(string zone, string creature)
	{
		Load();
		Visit(zone == "SpiderStart" ? 2 : 3);
		// Two entries in a row still release only one creature.
		s[zone].SendMessage("OnTriggerEnter", s.Player.collider);
		s[zone].SendMessage("OnTriggerEnter", s.Player.collider);

		// Just one came out: with it gone, none is left.
		GameObject one = GameObject.Find(creature + "(Clone)");
		Assert.NotNull(one.GetComponent<DestroyScript>());
		// Object is UnityEngine.Object here, because System is not imported in this file.
		Object.Destroy(one);
		Assert.Null(GameObject.Find(creature + "(Clone)"));
	}

	[Fact]
	public void BeesBuzzWhileThePlayerIsInTheirZone()
	{
		Load();
		Visit(4);
		GameObject zone = s["BeeZone"];
		zone.SendMessage("OnTriggerEnter", s.Player.collider);
		Frame(2);
		Assert.True(zone.audio.isPlaying && s["Bee1"].animation.isPlaying);
		// Bee3 starts later than Bee1, after 1.6 more seconds.
		Assert.False(s["Bee3"].animation.isPlaying);
		Run(1.6f);
		Assert.True(s["Bee3"].animation.isPlaying);

		zone.SendMessage("OnTriggerExit", s.Player.collider);
		Assert.False(zone.audio.isPlaying || s["Bee1"].animation.isPlaying);
	}

	[Fact]
	public void ButterflyFlapsThroughItsFrames()
	{
		Load();
		s["GUIButterfly"].GetComponent<flap>().enabled = true;

		Frame();
		Assert.Equal("butterfly0", s["GUIButterfly"].guiTexture.texture.name);
		// 0.14 seconds moves the butterfly to its next frame.
		Run(0.14f);
		Assert.Equal("butterfly1", s["GUIButterfly"].guiTexture.texture.name);
	}

	[Fact]
	public void FaderWaterDropExplosionAndAnnouncement()
	{
		Load();
		// The fader's inset is centred on the object and covers the whole screen.
		Assert.Equal(new Rect(-Screen.width * 0.5f, -Screen.height * 0.5f, Screen.width, Screen.height), s["Fader"].guiTexture.pixelInset);

		s["WaterDrop"].SendMessage("PlaySound");
		Assert.True(s["WaterDrop"].audio.isPlaying);

		GameObject potato = (GameObject)Object.Instantiate(s.Prefabs["Potato"]);
		// Hitting quit sets off no particles; the crate does.
		potato.SendMessage("OnCollisionEnter", new Collision { collider = s["quit"].collider });
		Assert.False(potato.GetComponentInChildren<ParticleSystem>().isPlaying);
		potato.SendMessage("OnCollisionEnter", new Collision { collider = s["Crate"].collider });
		Assert.True(potato.GetComponentInChildren<ParticleSystem>().isPlaying);

		GameObject note = s["Announcement"], arrow = s["Announcement/Arrow"];
		Assert.False(note.renderer.enabled || arrow.renderer.enabled);
		note.SendMessage("TurnOn");
		Assert.True(note.renderer.enabled && arrow.renderer.enabled);
		note.SendMessage("TurnOff");
		Assert.False(note.renderer.enabled || arrow.renderer.enabled);
	}

	[Fact]
	public void JumpZonesTurnJumpingOnAndOff()
	{
		Load();
		CharacterMotor motor = s.Player.GetComponent<CharacterMotor>();

		s["JumpInside"].SendMessage("OnTriggerEnter", s.Player.collider);
		// Entering JumpInside turns jumping off and entering JumpOutside turns it back on.
		Assert.False(motor.jumping.enabled);
		s["JumpOutside"].SendMessage("OnTriggerEnter", s.Player.collider);
		Assert.True(motor.jumping.enabled);
	}

	[Fact]
	public void CTogglesCrouchUnlessAQuestionIsOpen()
	{
		Load();
		Animation body = s.Player.animation;

		Engine.PressKey("c");
		Frame();
		Assert.Equal("crouch", body.playing);
		Engine.PressKey("c");
		Frame();
		Assert.Equal("stand", body.playing);

		// An open question camera blocks the c key, so the stance stays stand.
		s.QandACamera.camera.enabled = true;
		Engine.PressKey("c");
		Frame();
		Assert.Equal("stand", body.playing);
	}

	[Fact]
	public void FullScreenOnFAndPauseWhenFocusIsLost()
	{
		Enter();
		MyMouseLook nozzle = s["NozzleFinal"].GetComponent<MyMouseLook>();
		Engine.PressKey("f");
		Frame();
		Assert.True(Screen.fullScreen);
		// Full screen moves the plant-building background to this inset.
		Assert.Equal(new Rect(0, -212, 360, 220), s["PlantBuildingBG1"].guiTexture.pixelInset);

		// Going back to a window drops focus, which pauses the game and disables the motor and the
		// nozzle.
		Screen.SetResolution(1024, 768, false);
		Frame();
		Assert.False(Focus.gameHasFocus || s.Player.GetComponent<CharacterMotor>().enabled || nozzle.enabled);
		Assert.Contains(Engine.drawn, d => d.texture.name == "PauseTexture");

		Engine.PressButton("Fire1");
		Frame();
		Assert.True(Focus.gameHasFocus && nozzle.enabled);
		Assert.DoesNotContain(Engine.drawn, d => d.texture != null && d.texture.name == "PauseTexture");

		// Losing application focus brings back the pause texture and locks the nozzle again.
		s.StartupStuff.SendMessage("OnApplicationFocus", false);
		Frame();
		Assert.Contains(Engine.drawn, d => d.texture.name == "PauseTexture");
		Assert.False(nozzle.enabled);

		// Back in the window: a click gives the nozzle back.
		s.StartupStuff.SendMessage("OnApplicationFocus", true);
		Engine.PressButton("Fire1");
		Frame();
		Assert.True(nozzle.enabled);
	}

	[Fact]
	public void NozzleFollowsTheMouseWithinItsLimits()
	{
		Enter();
		Transform nozzle = s["NozzleFinal"].transform;

		Engine.SetAxis("Mouse X", 4);
		Frame();
		// Mouse X 4 at 5 degrees per unit gives yaw 20.
		Assert.Equal(20f, nozzle.localEulerAngles.y, 3);
		Engine.SetAxis("Mouse Y", 100);
		Frame();
		// Mouse Y 100 would go far past the limit; the pitch stops at 330, i.e. 30 degrees up, and
		// the yaw is unchanged.
		Assert.Equal(330f, nozzle.localEulerAngles.x, 3);
		Assert.Equal(20f, nozzle.localEulerAngles.y, 3);
	}
}
