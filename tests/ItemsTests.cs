/*
 * Covers the game scene's item puzzles: picking items into the journal, using a journal pocket at
 * the chest, campfire and archery mat, the lab password, narration props, room music and the
 * typist. Build resumes a save on a chosen platform and seeds PlayerPrefs keys with "done", so a
 * test can start already holding an item. Zones are triggered by sending OnTriggerEnter or
 * OnTriggerExit with the player's collider, and Fire aims at a named object and presses Fire1.
 * Slot reads the sprite a journal position shows, and the tests check item order with it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Issue 7: journal, items, chest, campfire, archery, lab doors, narration, room music, typist, in the
/// game scene.
/// </summary>
public class ItemsTests : HostTest
{
	GameScene S;

	/// <summary>Builds level 1 with a save on the given platform (none: a new game) and saved keys.</summary>
	void Build(string platform = null, params string[] keys)
	{
		if (platform != null) PlayerPrefs.SetString("Platform", platform);
		foreach (string k in keys) PlayerPrefs.SetString(k, "done");
		S = GameScene.Build();
		Frame(2);
	}

	string Slot(int i) { return JournalSprite(S["JournalPos" + i]); }
	/// <summary>
	/// The item name is the sprite name at the sprite's id in its collection, such as "Key" or
	/// "Empty".
	/// </summary>
	static string JournalSprite(GameObject pos)
	{
		tk2dSprite s = pos.GetComponent<tk2dSprite>();
		return s.Collection.spriteNames[s.spriteId];
	}

	void Enter(string zone, string message = "OnTriggerEnter") { S[zone].SendMessage(message, S.Player.collider); }

	/// <summary>Opens the journal, hovers pocket 1 and clicks it, as the player uses the item in it.</summary>
	void UsePocket1()
	{
		Engine.PressKey("i");
		Frame();
		S["Pocket1"].SendMessage("OnMouseEnter");
		S["Pocket1"].SendMessage("OnMouseDown");
		Engine.PressKey("i");
		Frame();
		Frame(10);
	}

	void Fire(string target)
	{
		S.LookAt(S[target]);
		Frame();
		Engine.PressButton("Fire1");
		Frame();
	}

	[Fact]
	public void JournalOpensWithIAndPocketShowsItsItem()
	{
		Build();
		Engine.PressKey("i");
		Frame();
		Assert.True(S.JournalCamera.camera.enabled);
		Assert.False(S.MainCamera.camera.enabled);

		S.Journal.SendMessage("AddJournalItem", "Matches");
		S.Journal.SendMessage("AddJournalItem", "Key");
		// Items fill pockets in the order they are added, and an unused pocket shows "Empty".
		Assert.Equal(new[] { "Matches", "Key", "Empty" }, new[] { 1, 2, 3 }.Select(Slot));
		Assert.True(S["JournalPos2"].renderer.enabled);

		// Hovering a pocket shows its item in JournalShow and names it in GUIJournalItems, and
		// leaving the pocket hides it again.
		S["Pocket2"].SendMessage("OnMouseEnter");
		Assert.Equal("Key", JournalSprite(S["JournalShow"]));
		Assert.True(S["JournalShow"].renderer.enabled);
		Assert.Equal("Key", S["GUIJournalItems"].guiText.text);
		S["Pocket2"].SendMessage("OnMouseExit");
		Assert.False(S["JournalShow"].renderer.enabled);

		Engine.PressKey("i");
		Frame();
		Assert.False(S.JournalCamera.camera.enabled);
		Assert.True(S.MainCamera.camera.enabled);
	}

	[Fact]
	public void KeyAndArrowheadArePickedUpWithFire1()
	{
		Build("PlatformMod1");
		Fire("Key");
		Assert.Equal("Key", Slot(1));
		// Picking up the key sets General.keyDone, stores "done" under "key" and hides the Key
		// object.
		Assert.True(General.keyDone);
		Assert.Equal("done", PlayerPrefs.GetString("key"));
		Assert.False(S["Key"].renderer.enabled);

		// Home, then on to module 3, picked as the destination.
		Enter("PlatformMod1");
		Fire("DestinationMod3");
		Enter("PlatformHome");
		Fire("ArrowOnDeck1");
		Assert.Equal("Arrowhead", Slot(2));
		Assert.True(General.arrowDone);
		Assert.Equal("done", PlayerPrefs.GetString("arrowhead"));
		Assert.False(S["ArrowOnDeck1"].renderer.enabled);
	}

	[Fact]
	public void MatchesAndLabPasswordGoIntoJournalAndComeBackOnLoad()
	{
		Build("PlatformHome");
		Fire("Matchbox");
		Fire("Laptop");
		Assert.Equal(new[] { "Matches", "LabPassword", "HelpServiceTab1" }, new[] { 1, 2, 3 }.Select(Slot));
		Assert.True(General.matchboxDone);
		Assert.False(S["Matchbox"].renderer.enabled);
		Assert.True(PlayerPrefs.HasKey("matches") && PlayerPrefs.HasKey("PWAdded"));

		// The game run again from its save: the statics start over.
		AddToJournal.helptab = General.matchboxDone = false;
		Application.LoadLevel(1);
		// S is reassigned so that the asserts read the reloaded scene.
		S = GameScene.Current;
		Frame(2);
		Assert.Equal(new[] { "Matches", "LabPassword", "HelpServiceTab1" }, new[] { 1, 2, 3 }.Select(Slot));
		Assert.False(S["Matchbox"].renderer.enabled);
	}

	[Fact]
	public void KeyClickedAtChestOpensLid()
	{
		Build("PlatformMod1", "key");
		Assert.Equal("Key", Slot(1));
		// Clicking the lid before the key is used writes no Chest key, so the chest stays shut.
		Fire("lid");
		Assert.False(PlayerPrefs.HasKey("Chest"));

		// Using pocket 1, which holds the key from Build, while in KeyZone sets
		// General.keyClicked; only then does the lid play "openbox", save Chest as "open" and
		// disable the lid's collider.
		Enter("KeyZone");
		UsePocket1();
		Assert.True(General.keyClicked);
		Fire("lid");
		Assert.Equal("openbox", S["GOforLid"].animation.playing);
		Assert.Equal("open", PlayerPrefs.GetString("Chest"));
		Assert.False(S["lid"].collider.enabled);

		// Leaving KeyZone clears atChest on its UsingKeyInventory.
		Enter("KeyZone", "OnTriggerExit");
		Assert.False(S.Get<UsingKeyInventory>("KeyZone").atChest);
	}

	[Fact]
	public void MatchesClickedAtCampfireLightFire()
	{
		// The "matches" key puts the matches in pocket 1, so using that pocket in CampfireZone
		// lights the fire and smoke and saves Firetriggered as "true".
		Build("PlatformMod2", "matches");
		Assert.False(S["FireMod2"].GetComponent<ParticleSystem>().isPlaying);
		Enter("CampfireZone");
		UsePocket1();
		Assert.True(S["FireMod2"].GetComponent<ParticleSystem>().isPlaying);
		Assert.True(S["SmokeMod2"].GetComponent<ParticleSystem>().isPlaying);
		Assert.Equal("true", PlayerPrefs.GetString("Firetriggered"));
		Assert.True(General.matchboxClicked);
	}

	[Fact]
	public void ArrowheadClickedAtMatStartsArchery()
	{
		Build("PlatformMod3", "arrowhead");
		// Entering ThrowTrigger alone adds nothing to the Bow. The arrow child appears only after
		// the arrowhead is used at the mat, and leaving ThrowTrigger removes it.
		Enter("ThrowTrigger");
		Assert.Equal(0, S["Bow"].transform.childCount);

		Enter("MatZone");
		UsePocket1();
		Assert.Equal(1, S["Bow"].transform.childCount);
		Assert.True(Mod3Raycast.arrowtriggered);
		Assert.True(PlayerPrefs.HasKey("Arrowtriggered"));

		Enter("ThrowTrigger", "OnTriggerExit");
		Assert.Equal(0, S["Bow"].transform.childCount);
	}

	[Fact]
	public void LabDoorsAskPasswordAndOpenOnPeas()
	{
		Build();
		Enter("LabDoor");
		Assert.True(S.PasswordCamera.camera.enabled);
		Assert.True(S.Get<PasswordEnter>("LabDoor").enabled);

		// Corn is the wrong choice: the score goes to -10 and the warning shows. Peas is the right
		// one; it closes the password camera and opens the sliding door.
		S["Corn"].SendMessage("OnMouseDown");
		Assert.Equal("-10", S["GUIScore"].guiText.text);
		Assert.True(S["PWWarning"].renderer.enabled);
		Assert.False(DoorManager.CorrectPW);

		S["Peas"].SendMessage("OnMouseDown");
		Assert.True(DoorManager.CorrectPW);
		Assert.True(PlayerPrefs.HasKey("PasswordOn"));
		Assert.False(S.PasswordCamera.camera.enabled);
		Assert.Equal("SlidingDoorRightOpen", S["SlidingDoor1"].animation.playing);
	}

	[Theory]
	[InlineData("PlatformMod1", "StudentNote", "nerdmale", "studentnoteCaptions")]
	[InlineData("PlatformMod2", "Tablet", "eltedor", "tabletCaptions")]
	public void NarrationPropPlaysWithCardAndCaptions(string platform, string prop, string speaker, string captions)
	{
		// Captions are turned on before Build so that the narration GUIText appears together with
		// the voice.
		OpeningSceneSetup.CCOn = true;
		Build(platform);
		Fire(prop);
		AudioSource voice = S[prop].audio;
		Assert.True(voice.isPlaying);
		Assert.Equal(speaker, S["StudentCard"].guiTexture.texture.name);
		Assert.True(S["StudentCard"].guiTexture.enabled);
		Assert.Equal(captions, GameObject.Find("narration").guiText.text);

		// GUICC toggles the captions: the narration object goes away, then comes back while the
		// voice still plays.
		S["GUICC"].SendMessage("OnMouseDown");
		Assert.Null(GameObject.Find("narration"));
		S["GUICC"].SendMessage("OnMouseDown");
		Assert.True(GameObject.Find("narration"));

		// Stopping the voice ends the narration: within two frames the caption object and the
		// speaker card are gone.
		voice.Stop();
		Frame(2);
		Assert.Null(GameObject.Find("narration"));
		Assert.False(S["StudentCard"].guiTexture.enabled);
	}

	[Fact]
	public void RoomMusicFollowsThePlayer()
	{
		Build("PlatformMod3", "PasswordOn");
		AudioSource music = S.MusicPlayer.audio;
		Assert.Equal("mod3Music", music.clip.name);
		Assert.True(music.isPlaying);

		// Stepping onto the module 3 pad switches the clip from mod3Music to homeMusic.
		Enter("PlatformMod3");
		Assert.Equal("homeMusic", music.clip.name);

		// Through the lab doors into the Solarium and back.
		Enter("MusicColliderS", "OnTriggerExit");
		Enter("LabDoor", "OnTriggerExit");
		Frame(10);
		Assert.Equal("solariumMusic", music.clip.name);
		Enter("MusicColliderT", "OnTriggerExit");
		Enter("LabDoor", "OnTriggerExit");
		Frame(10);
		Assert.Equal("homeMusic", music.clip.name);

		Fire("DestinationMod1");
		Enter("PlatformHome");
		Assert.Equal("mod1Music", music.clip.name);
	}

	[Fact]
	public void TypistComesInItsTimeWindowAndGoesWithThePlayer()
	{
		Build("PlatformMod1");
		Enter("PlatformMod1");
		Assert.Equal(0, S["Typist"].transform.childCount);

		// Module 2 picked as the destination. Each pad is stepped off after use.
		Fire("DestinationMod2");
		Enter("PlatformHome");
		Enter("PlatformMod2", "OnTriggerExit");
		// Two minutes on, in one-second frames.
		Time.deltaTime = 1f;
		Engine.RunFor(121);
		Time.deltaTime = 0.02f;
		// Only after this wait does entering the module 2 pad bring the typist, which did not
		// appear on the module 1 pad. Stepping back onto PlatformHome removes it.
		Enter("PlatformMod2");
		Assert.Equal(1, S["Typist"].transform.childCount);

		Enter("PlatformHome", "OnTriggerExit");
		Enter("PlatformHome");
		Assert.Equal(0, S["Typist"].transform.childCount);
	}
}
