/*
 * Exercises building plants on the game scene's platform and moving them into gardens. Enter
 * builds the scene, waits two frames, sets the score and walks the player onto the platform, and
 * it can also pick a skeleton preview. Add picks an add-on from the palette and clicks a node with
 * it, returning the part created or null. Click sends an immediate-mode GUI click and advances a
 * frame, so slider positions in the tests are pixel offsets from the panel edges. Several flags
 * checked here are statics read through their types, such as PickOne.WhichOne and
 * Score.garden1Spent, so they carry across scene loads.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Plant building on the build platform and the six gardens (issue 8), in the game scene.
/// </summary>
public class PlantBuildingTests : HostTest
{
	/// <summary>
	/// The current game scene, replaced by Enter and by GameScene.Current after a reload.
	/// </summary>
	GameScene s;
	/// <summary>
	/// Read through s each time, so it follows the platform's current skeleton even after a reload.
	/// </summary>
	GameObject Skeleton { get { return s.PlantPlatform.GetComponent<GetSkeleton>().skeleton; } }
	/// <summary>
	/// The score label's text, so point checks compare strings such as "30".
	/// </summary>
	string Points { get { return s["GUIScore"].guiText.text; } }

	/// <summary>The game scene with the given points; the player steps on the platform and, given a holder's preview, picks that skeleton.</summary>
	void Enter(int points = 50, string preview = "TreeSkel")
	{
		// Points are set after two frames, once the scene's start-up has run.
		s = GameScene.Build();
		Frame(2);
		new Score().TotalPoints = points;
		// The player's collider is passed as the engine would pass it to a trigger.
		s["BuildPlatform"].SendMessage("OnTriggerEnter", s.Player.collider);
		Frame();
		// TreeSkel by default; null leaves the choice of skeleton to the test.
		if (preview != null) { s[preview].SendMessage("OnMouseDown"); Frame(); }
	}

	/// <summary>Picks an add-on on the palette and clicks a node with it.</summary>
	GameObject Add(string addon, string node)
	{
		s[addon].SendMessage("OnMouseDown");
		GameObject.Find(node).SendMessage("OnMouseDown");
		Frame();
		// The part is expected as the node's second child. A node with one child or none yields
		// null, which tests read as a refused add.
		return GameObject.Find(node).transform.childCount > 1 ? GameObject.Find(node).transform.GetChild(1).gameObject : null;
	}

	void Click(float x, float y)
	{
		Engine.ClickGUI(x, y);
		Frame();
	}

	[Fact]
	public void EnteringThePlatformAndChoosingASkeletonBuildsIt()
	{
		Enter(preview: null);
		Assert.True(BuildTrigger.InPlace);
		Assert.True(s.BuildPlantCamera.camera.enabled);
		Assert.False(s.Player.GetComponent<CharacterMotor>().enabled);
		Assert.True(s["RotateArrow"].activeSelf);
		// The skeleton table plays its raise animation as the player enters.
		Assert.Equal("skelTableUp", s["SkelTable"].animation.playing);

		s["TreeSkel"].SendMessage("OnMouseDown");
		Frame();

		Assert.True(GetSkeleton.hasSkeleton);
		Assert.Equal("tree", Skeleton.name);
		Assert.Equal(s.PlantPlatform.transform, Skeleton.transform.parent);
		// MakeTree's start size reaches the stem through SkeletonHSlider; the preview is put away.
		Assert.Equal(0.5f, Skeleton.transform.GetChild(0).localScale.x, 3);
		Assert.Equal("MatSkeleton1", Skeleton.GetComponent<ChangeMaterial>().MainStemMaterial);
		Assert.False(s["TreeSkel"].renderer.enabled);

		// One skeleton at a time.
		s["SphereSkel"].SendMessage("OnMouseDown");
		Frame();
		Assert.Equal("tree", Skeleton.name);
		// The second preview stays visible because no second skeleton was built.
		Assert.True(s["SphereSkel"].renderer.enabled);
	}

	[Fact]
	public void AddingAPartSpendsItsCost()
	{
		Enter();
		s["Palm"].SendMessage("OnMouseDown");
		// A palette click only selects: WhichOne holds the name and the highlighter turns on until
		// a node is clicked.
		Assert.Equal("Palm", PickOne.WhichOne);
		Assert.True(s["PalmHighlighter"].renderer.enabled);

		GameObject.Find("T1").SendMessage("OnMouseDown");
		Frame();

		GameObject part = GameObject.Find("T1").transform.GetChild(1).gameObject;
		Assert.Equal("palm", part.transform.GetChild(0).name);
		// 50 points less the palm's 20 leaves 30.
		Assert.Equal("30", Points);
		Assert.True(GameObject.Find("T1").GetComponent<BuildPlant>().HasPrefab);
		Assert.Equal(part.name, s.Get<HSlider>("PartSize").partNumber);
		// Placing a part clears the pick and its highlighter, and the node's own highlight turns
		// on instead.
		Assert.Null(PickOne.WhichOne);
		Assert.False(s["PalmHighlighter"].renderer.enabled);
		Assert.True(s["T1Highlight"].renderer.enabled);
	}

	[Fact]
	public void NodeClickedWithoutAPickShowsAWarning()
	{
		Enter();
		GameObject.Find("T1").SendMessage("OnMouseDown");
		Frame();

		Assert.Equal("Hmm... maybe pick an add-on first", GameObject.Find("GUIWarning(Clone)").transform.Find("WarningText").guiText.text);
		Assert.False(GameObject.Find("T1").GetComponent<BuildPlant>().HasPrefab);
		// The warning removes itself after about three seconds of run time.
		Engine.RunFor(3.1f);
		Assert.Null(GameObject.Find("GUIWarning(Clone)"));
	}

	[Fact]
	public void PartBeyondThePointsLeftIsRefused()
	{
		// Starting at 30, Mystery leaves 10. Crystal costs more than 10, so it is refused, no
		// points move and it stays picked. Eggplant fits and leaves 5.
		Enter(30);
		Add("Mystery", "T1");
		Assert.Equal("10", Points);

		Assert.Null(Add("Crystal", "T2"));
		Assert.Equal("10", Points);
		Assert.False(GameObject.Find("T2").GetComponent<BuildPlant>().HasPrefab);
		Assert.Equal("Crystal", PickOne.WhichOne);

		Assert.NotNull(Add("Eggplant", "T2"));
		Assert.Equal("5", Points);
	}

	[Fact]
	public void EditingAPartChangesItsLook()
	{
		Enter();
		GameObject part = Add("Palm", "T1");
		// A second part exists, so the edits below must reach only the selected palm.
		Add("Fern", "T2");
		Parameters palm = part.GetComponent<Parameters>();
		// Clicking a placed part selects it for the size slider and the other editors.
		part.SendMessage("OnMouseDown");
		Frame();
		Assert.Equal(part.name, s.Get<HSlider>("PartSize").partNumber);

		// The part panels are anchored to the right edge, so their x positions are offsets from
		// the screen width.
		int w = Screen.width;
		Click(w - 520 + 50, 60);			// size 2.5, three times for a palm
		Click(w - 520 + 75, 105);			// angle 20
		s["RedHue"].SendMessage("OnMouseDown");
		Click(w - 150 + 50, 180);			// foliage brightness 0.75 in red
		s["Mat2"].SendMessage("OnMouseDown");
		Click(w - 400 + 50, 180);			// texture scale 0.3 on Mat2's texture

		// Slider size 2.5 times the palm's factor of 3 gives 7.5.
		Assert.Equal(7.5f, part.transform.localScale.x, 3);
		Assert.Equal(20f, part.transform.localEulerAngles.z, 3);
		Material[] mats = part.transform.GetChild(0).renderer.materials;
		// With the red hue, brightness 0.75 sets the foliage material's red to 0.75 and leaves
		// green at 0.
		Assert.Equal(0.75f, mats[1].color.r, 2);
		Assert.Equal(0f, mats[1].color.g);
		Assert.Same(s.Get<NewMaterial>("Mat2").bark, mats[0].mainTexture);
		Assert.Equal(0.3f, mats[0].mainTextureScale.x, 3);
		Assert.Equal("Mat2", palm.stemMaterial);

		// The skeleton's own texture and sliders.
		s["MatSkeleton3"].SendMessage("OnMouseDown");
		// The skeleton's sliders sit near the left edge, unlike the part panels.
		Click(125 + 80, 180);				// stem texture scale 1.8
		Click(125 + 60, 60);				// stem size 0.7
		Material stem = Skeleton.transform.GetChild(0).renderer.material;
		Assert.Same(s.Get<SkeletonMaterial>("MatSkeleton3").bark, stem.mainTexture);
		Assert.Equal(1.8f, stem.mainTextureScale.x, 3);
		Assert.Equal(0.7f, Skeleton.transform.GetChild(0).localScale.x, 3);
		// Changing the stem leaves the part's scale as it was.
		Assert.Equal(7.5f, part.transform.localScale.x, 3);
	}

	[Fact]
	public void SelectingAPartTakesItsOwnTextureNotTheOneBefore()
	{
		Enter();
		GameObject spikes = Add("Spikes", "T1");			// on its base texture, Mat1
		GameObject brom = Add("Brom", "T2");
		s["Mat2"].SendMessage("OnMouseDown");
		Click(Screen.width - 400 + 50, 180);			// texture scale 1.25 on Mat2's texture
		spikes.SendMessage("OnMouseDown");
		Frame();
		brom.SendMessage("OnMouseDown");
		Frame();

		// Scale 1.25 was set while brom was selected. Selecting spikes and then brom again must
		// restore brom's own 1.25, not a value left by spikes.
		Assert.Equal(1.25f, brom.GetComponent<Parameters>().textureScale, 3);
	}

	[Fact]
	public void DeletingAPartRefundsItAndFreesTheNode()
	{
		Enter();
		GameObject part = Add("Palm", "T1");
		Assert.Equal("30", Points);

		Click(Screen.width - 515 + 10, 120);		// HSlider's Delete

		// Unity's overloaded == is true for a destroyed object, which Assert.Null would not
		// detect.
		Assert.True(part == null);
		// Deleting refunds the palm's 20.
		Assert.Equal("50", Points);
		BuildPlant node = GameObject.Find("T1").GetComponent<BuildPlant>();
		Assert.False(node.HasPrefab);
		// The node's collider comes back on, so it can take a new part, which the fern then
		// proves.
		Assert.True(node.collider.enabled);
		Assert.Null(s.Get<HSlider>("PartSize").partNumber);

		Assert.NotNull(Add("Fern", "T1"));
		// Fern costs 10: 50 goes to 40.
		Assert.Equal("40", Points);
	}

	[Fact]
	public void FinishingSavesThePlantAndGivesControlBack()
	{
		Enter();
		Add("Palm", "T1");

		// The Finished button sits at the horizontal centre, 92% of the way down the screen.
		Click(Screen.width * 0.5f, Screen.height * 0.92f + 10);		// Finished

		// Finishing writes the chosen holder, each filled node's add-on and the stem texture.
		// Empty nodes get no key.
		Assert.Equal("TreeHolder", PlayerPrefs.GetString("skel"));
		Assert.Equal("Palm", PlayerPrefs.GetString("T1"));
		Assert.Equal("MatSkeleton1", PlayerPrefs.GetString("skelStemTexture"));
		Assert.False(PlayerPrefs.HasKey("T2"));
		Assert.False(BuildTrigger.InPlace);
		Assert.True(s.Player.GetComponent<CharacterMotor>().enabled);
		Assert.False(s.BuildPlantCamera.camera.enabled);
		Assert.False(s["RotateArrow"].activeSelf);
		// Once finished, empty nodes stop taking clicks and the whole skeleton's collider takes
		// over.
		Assert.False(GameObject.Find("T2").collider.enabled);
		Assert.True(Skeleton.collider.enabled);

		// Building again: the free nodes take clicks, the main collider is off.
		s["BuildPlatform"].SendMessage("OnTriggerEnter", s.Player.collider);
		Frame();
		Assert.True(GameObject.Find("T2").collider.enabled);
		Assert.False(Skeleton.collider.enabled);
	}

	[Fact]
	public void SaveAndQuitWaitsUntilThePlayerStepsOffThePlatform()
	{
		Enter();
		Click(Screen.width * 0.5f, Screen.height * 0.92f + 10);
		// Save & Quit does nothing while the player is still on the platform: the level stays 1.
		s["GUISave&QuitBG"].SendMessage("OnMouseDown");
		Assert.Equal(1, Application.loadedLevel);

		s["BuildPlatform"].SendMessage("OnTriggerExit", s.Player.collider);
		// Stepping off writes Finishedfocus as false, after which Save & Quit loads level 0.
		Assert.Equal("false", PlayerPrefs.GetString("Finishedfocus"));
		s["GUISave&QuitBG"].SendMessage("OnMouseDown");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void NamingAPlantShowsAndKeepsTheName()
	{
		Enter();
		s["Garden1Label"].SendMessage("OnMouseDown");
		Frame();
		Engine.Type("ROSEMARYBUSH");
		Click(Screen.width - 240 + 10, Screen.height - 200 + 10);		// Enter

		// Twelve letters typed and ten kept: the name is cut to ten characters and written to both
		// labels and the Plant1label key.
		Assert.Equal("ROSEMARYBU", s["Garden1Label"].guiText.text);
		Assert.Equal("ROSEMARYBU", s["PlantLabel1"].guiText.text);
		Assert.Equal("ROSEMARYBU", PlayerPrefs.GetString("Plant1label"));
		Assert.False(s.Get<ChangeName>("GUINameChange").enabled);

		s["Garden1Label"].SendMessage("OnMouseDown");
		Frame();
		Engine.Type("IVY");
		// Cancel keeps the earlier name and hides the naming background.
		Click(Screen.width - 140 + 10, Screen.height - 200 + 10);		// Cancel
		Assert.Equal("ROSEMARYBU", s["Garden1Label"].guiText.text);
		Assert.False(s["GUINameChangeBG"].guiTexture.enabled);
	}

	[Fact]
	public void ReturnNamesThePlantAsEnterDoes()
	{
		Enter();
		s["Garden1Label"].SendMessage("OnMouseDown");
		Frame();
		Engine.Type("IVY");
		Frame();
		// A typed newline confirms like the Enter button and hides both the background and the
		// text.
		Engine.Type("\n");
		Frame();

		Assert.Equal("IVY", s["Garden1Label"].guiText.text);
		Assert.False(s["GUINameChangeBG"].guiTexture.enabled || s["GUINameChangeText"].guiText.enabled);
	}

	[Fact]
	public void PlantingInAGardenMovesTheSpendAndRemovingRefundsIt()
	{
		Enter();
		Add("Palm", "T1");

		// The Plant button near the bottom-left moves the built plant into Garden1.
		Click(30, Screen.height * 0.92f + 10);		// Plant

		Clone garden = s.Get<Clone>("Garden1");
		Assert.True(garden.HasPlant);
		Assert.Equal(s["Garden1"].transform, garden.plant.transform.parent);
		Assert.Equal("palm", garden.plant.transform.Find("Tree/T1").GetChild(1).GetChild(0).name);
		// The 20 spent moves from the platform's tally to Garden1's, so the shown points stay 30.
		Assert.Equal(20, Score.garden1Spent);
		Assert.Equal(0, Score.buildplatformSpent);
		Assert.False(GetSkeleton.hasSkeleton);
		Assert.True(PlayerPrefs.HasKey("CloneTree"));
		Assert.Equal("30", Points);

		// Remove 1 clears Garden1, refunds its 20 and frees the tree preview for reuse.
		Click(30, 180 + 50 + 10);		// Remove 1

		Assert.False(garden.HasPlant);
		Assert.True(garden.plant == null);
		Assert.Equal("50", Points);
		Assert.Equal(0, Score.garden1Spent);
		Assert.False(PlayerPrefs.HasKey("T1"));
		Assert.True(s["TreeSkel"].renderer.enabled);
	}

	[Fact]
	public void SavedPlantsNamesAndPointsComeBackOnLoad()
	{
		Enter();
		Add("Palm", "T1");
		Click(30, Screen.height * 0.92f + 10);		// plant the tree in Garden1
		s["SphereSkel"].SendMessage("OnMouseDown");
		Frame();
		Add("Fern", "S2");
		s["Garden2Label"].SendMessage("OnMouseDown");
		Frame();
		Engine.Type("GLOBE");
		Click(Screen.width - 240 + 10, Screen.height - 200 + 10);
		Click(Screen.width * 0.5f, Screen.height * 0.92f + 10);		// Finished
		s["BuildPlatform"].SendMessage("OnTriggerExit", s.Player.collider);
		s["GUISave&QuitBG"].SendMessage("OnMouseDown");

		// After the reload, GameScene.Current is the rebuilt scene, and three frames let it
		// restore the saved state.
		Application.LoadLevel(1);
		s = GameScene.Current;
		Frame(3);

		Assert.Equal("GLOBE", s["Garden2Label"].guiText.text);
		// Garden1 shows PETUNIA, a name this test never typed.
		Assert.Equal("PETUNIA", s["Garden1Label"].guiText.text);
		Assert.Equal("palm", s.Get<Clone>("Garden1").plant.transform.Find("Tree/T1").GetChild(1).GetChild(0).name);
		Assert.Equal("sphere", Skeleton.name);
		Assert.Equal("fern", Skeleton.transform.Find("Sphere/S2").GetChild(1).GetChild(0).name);
		Assert.False(s["TreeSkel"].renderer.enabled);
		// 50 less 20 in Garden1 and 10 for the fern on the platform leaves 20.
		Assert.Equal("20", Points);
		Assert.Equal(20, Score.garden1Spent);
		Assert.Equal(10, Score.buildplatformSpent);

		// Building again starts with no part selected: the sliders leave the restored parts alone.
		GameObject fern = Skeleton.transform.Find("Sphere/S2").GetChild(1).gameObject;
		Vector3 size = fern.transform.localScale;
		s["BuildPlatform"].SendMessage("OnTriggerEnter", s.Player.collider);
		Frame();
		Assert.Equal(size, fern.transform.localScale);
		// An empty string, not null, marks that no part is selected.
		Assert.Equal("", s.Get<DeletePart>("PartSize").part);
	}

	[Fact]
	public void ANewGameInTheSameRunStartsWithAnEmptyPlatform()
	{
		Enter();
		Click(Screen.width * 0.5f, Screen.height * 0.92f + 10);		// Finished
		s["BuildPlatform"].SendMessage("OnTriggerExit", s.Player.collider);
		OpeningScene menu = null;
		// Registers a callback that builds the menu objects when level 0 loads, so menu is set by
		// the time Save & Quit has loaded it.
		Engine.OnLevelLoad(0, () => menu = new OpeningScene());
		s["GUISave&QuitBG"].SendMessage("OnMouseDown");
		Frame(2);
		GameObject newGame = menu.newGame.transform.GetChild(0).gameObject;
		newGame.SendMessage("OnMouseDown");		// the warning over the save, then OK
		newGame.SendMessage("OnMouseDown");
		s = GameScene.Current;
		Frame(2);

		s["BuildPlatform"].SendMessage("OnTriggerEnter", s.Player.collider);
		Frame();
		// The earlier skeleton does not carry into the new game's platform, and a new tree can be
		// built.
		Assert.False(GetSkeleton.hasSkeleton);
		s["TreeSkel"].SendMessage("OnMouseDown");
		Frame();
		Assert.Equal("tree", Skeleton.name);
	}

	[Fact]
	public void HoldingTheArrowTurnsThePlant()
	{
		Enter();
		s["RotatePlant"].SendMessage("OnMouseDown");
		Frame(10);
		s["RotatePlant"].SendMessage("OnMouseUp");
		Frame(5);

		// Ten frames held and five after release leave the stem turned 18 degrees, matching the
		// stored angle value.
		Assert.Equal(18f, Skeleton.GetComponent<ChangeMaterial>().SkelangleValue, 2);
		Assert.Equal(18f, Skeleton.transform.GetChild(0).localEulerAngles.z, 2);
	}

	[Theory]
	[InlineData("Eggplant")]		// SkinOnly
	[InlineData("Palm")]			// AllOn
	public void AppearanceSliderOnTheBaseTextureKeepsItsValue(string addon)
	{
		Enter();
		GameObject part = Add(addon, "T1");
		part.SendMessage("OnMouseDown");
		Frame();
		Click(Screen.width - 400 + 50, 180);
		Frame();

		// value2 is private, so reflection reads it from the AlternateGUI on PartSize.
		FieldInfo value2 = typeof(AlternateGUI).GetField("value2", BindingFlags.NonPublic | BindingFlags.Instance);
		// Both add-on kinds must keep the same slider value after the click on the base texture.
		Assert.Equal(10.05f, (float)value2.GetValue(s.Get<AlternateGUI>("PartSize")), 2);
	}

	[Theory]
	[InlineData("StemWithKnobs", "stemwithknobs")]
	[InlineData("Spikes", "spikes")]
	public void HoveringAPartWithTwoSkinsKeepsItsSkinBrightness(string addon, string model)
	{
		Enter();
		GameObject part = Add(addon, "T1");
		// The skin slider's far end gives brightness 1, then Clear deselects before hovering.
		Click(Screen.width - 275 + 99, 180);		// skin brightness 1, foliage stays 0.75
		Click(Screen.width - 515 + 10, 190);		// Clear
		part.SendMessage("OnMouseEnter");
		part.SendMessage("OnMouseExit");
		Frame();

		// The skin keeps brightness 1 after hover in and out, checked to one decimal.
		Assert.Equal(1f, part.transform.Find(model + "/Tree").renderer.material.color.r, 1);
	}
}
