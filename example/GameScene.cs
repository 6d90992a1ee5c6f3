/*
 * Builds the game scene in code and connects it the way the game's scripts expect. The constructor
 * first makes the prefab assets. It then creates every scene object in a fixed order through Go,
 * Hit and Zone, which record each one in All. After that, WireScene fills the scripts' public
 * fields by reflection through Set, Wire and Numbered. Finally, FillArt gives empty art fields
 * blank assets and the prefabs are registered with Engine. WireScene and callers find objects by
 * name through the indexer, which searches All in creation order, so every object must be created
 * before WireScene runs. Hit shares the slot counter that gives each lookable object its own x,
 * and LookAt relies on that spacing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part for the game scene (level 1), as the Unity scene holds it: the start registers it
/// as level 1's builder, and the tests build the game scene through it. Build() registers the level list ("Scene1" = 0, the opening scene; "island" = 1, as the older menu names it) and loads
/// level 1, whose builder makes every object the scripts look up by name, with their components,
/// children (in GetChild order), tags, layers and colliders, and wires the public fields as the
/// scene does. Art is blank placeholders: every public texture, clip, skin or material field left
/// empty gets one named after the field.
///
/// Objects are made in the order their Start calls run (Engine starts scripts in creation order):
/// first everything that looks objects up in Start while every room is still active, then
/// StartupStuff (General: cameras off, the saved room back), then PlantLoader (Loading, which reads
/// the build camera General has turned off), then the teleport pads (with no save, teleport.Start
/// hides the module rooms).
///
/// Layout: the question objects, hint spheres, props and toss-game targets are on layer 9 with a
/// unit box collider, each at its own x (z = 0), so a ray along +z meets only the one in front of
/// it (LookAt). The module rooms "Mod1Room".."Mod4Room" hold their question objects, spheres,
/// hint texts "ModNTextK" (tk2dTextMesh + hints1 + TurnOnText), pads and creatures; the Home Base
/// rooms are "HomeBaseRoom1".."3". The four ModNQandAScript are on one object, "QandA".
/// Prefabs (GUIWarning, GUIFinishGame, the part holders PalmHolder.., the skeleton holders
/// TreeHolder.. (the skeleton: BoxCollider, ChangeMaterial; child 0 its mesh "Tree".. holding the
/// nodes "T1"..; GetSkeleton names the copy "tree"..), the
/// produce, the creatures) are registered with Engine.RegisterPrefab and are not scene objects.
/// </summary>
public class GameScene
{
	/// <summary>The scene last built by Build or by loading level 1.</summary>
	public static GameScene Current { get; private set; }

	/// <summary>
	/// Named handles kept for wiring and for callers. The constructor assigns each of these;
	/// StartupStuff is assigned near the end, after most of the scene exists.
	/// </summary>
	public GameObject StartupStuff, Player, MainCamera, QandACamera, JournalCamera, HintsCamera, BuildPlantCamera,
		PTCamera, PlantCamera, PasswordCamera, MenuCamera, LanternCamera, QandA, MusicPlayer, HintList, Journal,
		PartSize, PlantPlatform, AllGlobals, PTGameIsland, PTGameContainers, FireLocation, FireLocation2, PlatformHome;
	/// <summary>
	/// Rooms[0..3] are Mod1Room..Mod4Room, so index m is module m+1. Pads[m] is the pad inside
	/// Rooms[m], while PlatformHome is kept apart from Pads.
	/// </summary>
	public readonly GameObject[] Rooms = new GameObject[4], HomeBaseRooms = new GameObject[3], Pads = new GameObject[4];
	/// <summary>
	/// Reads the General component from StartupStuff on each access, so it gives a
	/// NullReferenceException until the constructor has created StartupStuff.
	/// </summary>
	public General General { get { return StartupStuff.GetComponent<General>(); } }
	/// <summary>Every scene object made, active or not, in creation order.</summary>
	public readonly List<GameObject> All = new List<GameObject>();
	/// <summary>The prefabs made, by name (also registered for Resources.Load).</summary>
	public readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();

	/// <summary>A scene object by name, active or not; "Room/Child/..." for a path below a named object.</summary>
	public GameObject this[string path]
	{
		// Searches All linearly, so a lookup costs time proportional to the number of objects
		// made.
		get
		{
			// Splits on the first slash only. For example, "Mod2Room/FireMod2" gives p[0] =
			// "Mod2Room" and p[1] = "FireMod2", and Transform.Find resolves the rest as a path
			// below that object.
			string[] p = path.Split(new[] { '/' }, 2);
			// The first match in creation order wins. "Sphere1" exists in all four rooms, so
			// this["Sphere1"] is Mod1Room's, and "Campfire" (modules 2 and 3) resolves to
			// Mod2Room's. Code that needs another room's copy uses Transform.Find on that room.
			// Names compare ordinally, so "Skull" and "skull" are different objects. Entries that
			// compare equal to null, which for Unity objects includes destroyed ones, are skipped.
			GameObject go = All.FirstOrDefault(o => o != null && o.name == p[0]);
			// The exception carries the whole path, not just the first segment.
			if (go == null) throw new KeyNotFoundException(path);
			// If the first segment is found but the rest is not, Find returns null and .gameObject
			// throws NullReferenceException rather than KeyNotFoundException.
			return p.Length == 1 ? go : go.transform.Find(p[1]).gameObject;
		}
	}
	/// <summary>
	/// Returns null when the object exists but lacks a T component, since Unity's GetComponent
	/// returns null in that case.
	/// </summary>
	public T Get<T>(string path) where T : Component { return this[path].GetComponent<T>(); }

	/// <summary>Places the player (MainCamera at its origin, facing +z) just in front of the target,
	/// so the raycasters' ray from MainCamera meets it.</summary>
	public void LookAt(GameObject target)
	{
		// Resetting the player's rotation first makes the camera's forward axis world +z before
		// the position is set.
		Player.transform.rotation = Quaternion.identity;
		// With the camera at the player's origin, the ray starts exactly where the player is
		// placed, at the target's height.
		MainCamera.transform.localPosition = Vector3.zero;
		MainCamera.transform.localRotation = Quaternion.identity;
		// Example: the first Hit object sits at (10,0,0), so the player lands at (10,0,-0.8). The
		// next Hit object is 4 units away in x, so the unit box in front is the only one the ray
		// meets.
		Player.transform.position = target.transform.position - new Vector3(0, 0, 0.8f);
	}

	/// <summary>Registers the levels and the game scene's builder, then loads level 1.</summary>
	public static GameScene Build()
	{
		// Level 0 is "Scene1" and level 1 is "island".
		Engine.SetLevels("Scene1", "island");
		// Registers a factory rather than an instance, so each load of level 1 builds a fresh
		// GameScene, and its constructor resets Current.
		Engine.OnLevelLoad(1, () => new GameScene());
		Application.LoadLevel(1);
		// Returns the scene made by the factory only if loading level 1 runs the builder before
		// LoadLevel returns; otherwise this is whatever Current held before.
		return Current;
	}

	/// <summary>
	/// Short aliases for the component types used most in the Go, Hit and Zone calls below.
	/// </summary>
	static readonly Type MR = typeof(MeshRenderer), BC = typeof(BoxCollider), AS = typeof(AudioSource), PS = typeof(ParticleSystem),
		GT = typeof(GUIText), GX = typeof(GUITexture), CAM = typeof(Camera), AN = typeof(Animation), TM = typeof(tk2dTextMesh), SP = typeof(tk2dSprite);
	/// <summary>
	/// Counts Hit calls and is never reset, so each Hit object's x depends on how many Hit calls
	/// came before it. Adding or removing a Hit call shifts every later one. A new GameScene starts
	/// again at 0.
	/// </summary>
	int slot;

	/// <summary>A scene object under a parent (or at the root).</summary>
	GameObject Go(string name, GameObject parent, params Type[] types)
	{
		// This GameObject constructor adds every listed type as a component.
		var go = new GameObject(name, types);
		// The parent is set after creation; the world position stays where it was, at the origin.
		if (parent != null) go.transform.parent = parent.transform;
		// Only objects added to All can be found by the indexer and reached by FillArt; Sub and
		// Prefab objects are never added.
		All.Add(go);
		return go;
	}

	/// <summary>Something to look at: renderer, unit box collider, layer 9, its own x.</summary>
	GameObject Hit(string name, GameObject parent, params Type[] types)
	{
		// MeshRenderer and BoxCollider are appended after the caller's types, so passing either
		// one again would add a second.
		GameObject go = Go(name, parent, types.Concat(new[] { MR, BC }).ToArray());
		go.layer = 9;
		// x = 10 + 4·slot: the first Hit is at 10, the second at 14, the fifth at 26. The position
		// is set after parenting, so it is a world position.
		go.transform.position = new Vector3(10 + 4 * slot++, 0, 0);
		return go;
	}

	/// <summary>A trigger zone.</summary>
	GameObject Zone(string name, GameObject parent, params Type[] types)
	{
		GameObject go = Go(name, parent, types.Concat(new[] { BC }).ToArray());
		// collider is the BoxCollider added just above. Callers that need a solid collider flip
		// isTrigger back afterwards, as is done for FlowerCollider.
		go.collider.isTrigger = true;
		return go;
	}

	/// <summary>An object that is a prefab asset: made, then registered and taken out of the scene.</summary>
	GameObject Prefab(string name, params Type[] types)
	{
		// Not added to All, so the indexer cannot find prefabs; they are reached through Prefabs.
		var go = new GameObject(name, types);
		// A later prefab with the same name replaces the earlier entry. Engine registration
		// happens only at the end of the constructor, after FillArt.
		Prefabs[name] = go;
		return go;
	}
	/// <summary>
	/// Makes a child that is not recorded in All. It is used for prefab parts, which FillArt
	/// reaches through their prefab root. parent must not be null.
	/// </summary>
	GameObject Sub(GameObject parent, string name, params Type[] types)
	{
		var go = new GameObject(name, types);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>Sets a public field by name, as the scene wires it; a GameObject given for a component
	/// field gives that object's component. (Also for tests wiring the fields of their own scripts.)</summary>
	public static void Set(Component c, string field, object value)
	{
		// GetField(string) matches public fields only, instance or static, and is case-sensitive,
		// so names such as "HIntcamera" must match the script exactly.
		FieldInfo f = c.GetType().GetField(field);
		if (f == null) throw new MissingFieldException(c.GetType().Name, field);
		// Example: giving MainCamera for a field typed as a component stores MainCamera's
		// component of that type, or null if it has none. A field typed GameObject receives the
		// object itself.
		if (value is GameObject g && typeof(Component).IsAssignableFrom(f.FieldType)) value = g.GetComponent(f.FieldType);
		else if (value is IConvertible && f.FieldType.IsPrimitive) value = Convert.ChangeType(value, f.FieldType);
		// FieldInfo.SetValue throws ArgumentException if the value's type still does not fit the
		// field.
		f.SetValue(c, value);
	}
	/// <summary>Sets the fields named by an anonymous object's properties: Wire(c, new { field = value }).</summary>
	public static void Wire(Component c, object fields)
	{
		// Each property name of the anonymous object is taken as a field name. Shorthand such as
		// new { magnifier } therefore uses the local's name as the field name.
		foreach (PropertyInfo p in fields.GetType().GetProperties()) Set(c, p.Name, p.GetValue(fields));
	}
	/// <summary>
	/// If the named object lacks a T component, Wire receives null and the GetType call in Set
	/// throws NullReferenceException.
	/// </summary>
	void Wire<T>(string name, object fields) where T : Component { Wire(this[name].GetComponent<T>(), fields); }
	/// <summary>Fields prefix + 1..n from get(1..n).</summary>
	static void Numbered(Component c, string prefix, Func<int, GameObject> get, int n)
	{
		// Numbering is 1-based: prefix "Sphere" with n = 10 sets Sphere1..Sphere10 from
		// get(1)..get(10).
		for (int i = 1; i <= n; i++) Set(c, prefix + i, get(i));
	}

	/// <summary>
	/// Matched by exact field type, so fields typed as arrays of these or as Object are not filled.
	/// </summary>
	static readonly Type[] artTypes = { typeof(Texture2D), typeof(Texture), typeof(AudioClip), typeof(GUISkin), typeof(Material) };
	/// <summary>Blank placeholder art for every empty public art field of the game's scripts.</summary>
	static void FillArt(GameObject root)
	{
		// The true argument includes inactive descendants, so scripts on hidden objects, such as
		// the disabled GUIYouWin, are filled too.
		foreach (MonoBehaviour c in root.GetComponentsInChildren<MonoBehaviour>(true))
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (artTypes.Contains(f.FieldType) && f.GetValue(c) == null)
				{
					// A field typed Texture gets a new Texture2D; other art types are created from
					// their own parameterless constructor.
					var art = (UnityEngine.Object)Activator.CreateInstance(f.FieldType == typeof(Texture) ? typeof(Texture2D) : f.FieldType);
					// The asset is named after the field, so an empty AudioClip field named
					// "music" would hold a blank clip named "music".
					art.name = f.Name;
					f.SetValue(c, art);
				}
	}
	static Texture2D[] Textures(string name, int n)
	{
		// Names are 0-based: Textures("butterfly", 8) gives butterfly0..butterfly7.
		return Enumerable.Range(0, n).Select(i => new Texture2D { name = name + i }).ToArray();
	}

	public GameScene()
	{
		// Current is set before any object exists, so code that reads GameScene.Current during
		// construction already sees this instance.
		Current = this;
		// Prefabs come first so that the scene wiring can take them from Prefabs; they are
		// registered with Engine only after FillArt at the end.
		MakePrefabs();

		// The player, its camera and the raycasters; module raycasters start off.
		Player = Go("FirstPersonController", null, typeof(CharacterController), typeof(CharacterMotor), typeof(MouseLook), typeof(Rigidbody), AN, typeof(PlayerCrouch));
		Player.tag = "Player";
		Player.transform.position = new Vector3(0, 1, -20);
		MainCamera = Go("MainCamera", Player, CAM, typeof(MouseLook), AS, typeof(HomeBaseRaycast),
			typeof(Mod1Raycast), typeof(Mod2Raycast), typeof(Mod3Raycast), typeof(Mod4Raycast));
		MainCamera.tag = "MainCamera";
		// Only HomeBaseRaycast stays enabled at the start; the four module raycasters are switched
		// off.
		foreach (MonoBehaviour rc in new MonoBehaviour[] { MainCamera.GetComponent<Mod1Raycast>(), MainCamera.GetComponent<Mod2Raycast>(),
			MainCamera.GetComponent<Mod3Raycast>(), MainCamera.GetComponent<Mod4Raycast>() }) rc.enabled = false;
		Go("Bow", MainCamera, typeof(Bow));

		// The overlay cameras (General and teleport turn them off; the toss game's plant camera is off).
		QandACamera = Go("QandACamera", null, CAM);
		JournalCamera = Go("JournalCamera", null, CAM);
		HintsCamera = Go("HintsCamera", null, CAM);
		BuildPlantCamera = Go("BuildPlantCamera", null, CAM);
		PTCamera = Go("PTCamera", null, CAM);
		PlantCamera = Go("PlantCamera", null, CAM, typeof(PlantCamera));
		// Only the Camera component is disabled; the PlantCamera script on the same object stays
		// enabled.
		PlantCamera.camera.enabled = false;
		PasswordCamera = Go("PasswordCamera", null, CAM);
		MenuCamera = Go("MenuCamera", null, CAM);
		LanternCamera = Go("LanternCamera", null, CAM);
		Go("LanternLight", null, typeof(Light));
		Go("Flash", null, PS);

		// Always-on GUI.
		Go("GUIMagnifier", null, GX);
		GameObject guiScore = Go("GUIScore", null, GT);
		// The score text starts at "0".
		guiScore.guiText.text = "0";
		Go("GUIScoreBG", guiScore, GX);
		Go("GUIPercentage", null, GT, typeof(PercentScore));
		Go("GUIQuestionCount", null, GT);
		Go("GUIButterfly", null, GX, typeof(flap));
		Go("GUIJournalInstructions", null, GT);
		Go("GUIJournalItems", null, GT);
		Go("StudentCard", null, GX, typeof(StudentCard));
		Go("Fader", null, GX, typeof(Fader));
		MusicPlayer = Go("MusicPlayer", null, AS, typeof(Music));

		// Question panel.
		GameObject qs = Go("GUIQuestionStuff", null, AN);
		Go("GUIQuestion", qs, GT);
		// Answer1..Answer4 are resolved by name from assembly "Game"; WireScene later finds them
		// again with GetComponent("Answer" + i).
		for (int i = 1; i <= 4; i++) Go("GUIAnswer" + i, qs, GT, Type.GetType("Answer" + i + ", Game"));
		Go("GUIExplain", qs, GT);
		Go("GUIPicture", qs, GX);
		Go("GUIBox", qs, GX);
		Go("GUIFace", qs, GX, AN);
		Go("GUICheck", qs, GX);
		Go("GUIBack", qs, GX, typeof(QuestionDone));
		Go("GUICancel", qs, GX, typeof(CancelQuestion));
		// The component order matters: WireScene takes the four Mod scripts' index in
		// GetComponents<MonoBehaviour>() as the module number. AudioSource is not a MonoBehaviour,
		// so Mod1..Mod4 are indexes 0..3.
		QandA = Go("QandA", null, AS, typeof(Mod1QandAScript), typeof(Mod2QandAScript), typeof(Mod3QandAScript), typeof(Mod4QandAScript));

		// In-game menu (Esc).
		GameObject menu = Go("GUIMenu", null);
		Go("GUIBackToGame", menu, GX, typeof(BackToGame), typeof(SpeedControl));
		// The background is created first and the text becomes its child; both objects carry
		// QuitToMainMenu.
		Go("GUISave&Quit", Go("GUISave&QuitBG", menu, GX, typeof(QuitToMainMenu)), GT, typeof(QuitToMainMenu));
		// The tooltip's text starts hidden.
		Go("GUIQuitTooltip", menu, GT).guiText.enabled = false;
		Go("GUIMusic", menu, GX, typeof(MusicOnOff));
		Go("GUINarration", menu, GX, typeof(NarrationOnOff));
		Go("GUISfx", menu, GX, typeof(SfxOnOff));
		Go("GUICC", menu, GX, typeof(CCOnOff));
		Go("GUIInvertY", menu, GX, typeof(InvertYOnOff));

		// Hint page (H) and its list.
		GameObject page = Go("HintPage", null, SP, MR);
		HintList = Go("HintList", page, typeof(HintList));
		for (int i = 1; i <= 10; i++) Go("HintListText" + i, HintList, TM, MR);
		Go("HintTotal", HintList, TM, MR);
		Go("CloseHints", page, GX, typeof(CloseHints));

		// Journal (I): five slots, six pockets, the enlarged view and its score text.
		Journal = Go("Journal", null, typeof(Journal));
		// JournalPos6 is created with the other five, but Journal itself is wired with only
		// JournalPos1..5; slot 6 is set to the score card sprite in WireScene.
		for (int i = 1; i <= 6; i++) Go("JournalPos" + i, Journal, SP, MR, typeof(JournalItem));
		for (int i = 1; i <= 6; i++) Go("Pocket" + i, Journal, BC, typeof(Pocket));
		Go("ScoreText", Go("JournalShow", Journal, SP, MR), TM, MR);

		// Lab doors and the password screen.
		Go("LabDoor", null, BC, typeof(DoorManager), typeof(PasswordEnter)).collider.isTrigger = true;
		Go("SlidingDoor1", null, AN, AS);
		Go("SlidingDoor2", null, AN, AS);
		GameObject pw = Go("PasswordScreen", null);
		Go("ExitButton", pw, BC, typeof(Password));
		Go("PWWarning", pw, TM, MR);
		foreach (string plant in new[] { "Peas", "Corn", "Beans", "Wheat" }) Go(plant, pw, BC, SP, MR, typeof(PWImages));

		// Home Base rooms and props.
		for (int i = 0; i < 3; i++) HomeBaseRooms[i] = Go("HomeBaseRoom" + (i + 1), null);
		GameObject hb = HomeBaseRooms[0];
		// These are the first Hit calls, so Matchbox is at x = 10, Laptop at 14, Diary at 18,
		// Binoculars at 22 and Nozzle at 26.
		Hit("Matchbox", hb, typeof(AddToJournal));
		Hit("Laptop", hb, typeof(AddToJournal));
		Hit("Diary", hb, AS);
		Hit("Binoculars", hb, AS);
		Hit("Nozzle", hb, AS);
		Go("LockerDoor", hb, AN, AS);
		Go("Typist", HomeBaseRooms[1], typeof(Typist));
		// DestinationMod1..4 follow at x = 30, 34, 38 and 42.
		for (int m = 1; m <= 4; m++) Hit("DestinationMod" + m, hb);
		// The Announcement object is created first and the Arrow sprite becomes its child.
		Go("Arrow", Go("Announcement", hb, TM, MR, typeof(announcements)), SP, MR);
		Go("WaterDrop", hb, AS, typeof(waterdropaudio));
		Zone("MusicColliderT", null, typeof(SolariumPODMusic));
		Zone("MusicColliderS", null, typeof(SolariumPODMusic));
		Zone("JumpOutside", null, typeof(Jump));
		Zone("JumpInside", null, typeof(Jump));

		// The four module rooms: question objects, hint spheres and texts, particles, props, creatures.
		string[][] questions = {
			new[] { "book1", "skull", "globe", "Pickaxe", "PotionGreen2", "testTubes1", "CookingPot", "CoinStack", "sack1", "boots" },
			new[] { "Aloe", "Well", "CactusQ1", "Yucca", "Barrel", "Skull", "Tumbleweed", "Sagebrush", "Campfire", "CactusQ2" },
			new[] { "ClothesLine", "Mandrake", "Grain", "Arrowroot", "Potparsely", "BatTreeCollider", "Campfire", "Onions", "Carrots", "Oatmeal" },
			new[] { "mushrooms", "conifer1", "conifer2", "snow", "Cushionplant", "blueflowers", "Dung", "conifer3", "cowparsnip", "lichen" } };
		// Each room gets ten question objects, then ten Sphere/Text pairs. Only the spheres go
		// through Hit, so each room uses 20 slots and module m+1 starts 20·m slots after the last
		// Home Base prop.
		for (int m = 0; m < 4; m++)
		{
			GameObject room = Rooms[m] = Go("Mod" + (m + 1) + "Room", null);
			foreach (string q in questions[m]) Hit(q, room);
			for (int i = 1; i <= 10; i++)
			{
				Hit("Sphere" + i, room, typeof(TurnOnText));
				// Each room holds its own ten hint texts, one per sphere.
				Go("Mod" + (m + 1) + "Text" + i, room, TM, MR, typeof(hints1), typeof(TurnOnText));
			}
		}
		GameObject r1 = Rooms[0], r2 = Rooms[1], r3 = Rooms[2], r4 = Rooms[3];
		foreach (string ps in new[] { "Book1Explorer", "PickaxeExplorer", "PotionExplorer", "PotExplorer", "CoinExplorer", "SkullExplorer",
			"GlobeExplorer", "TesttubesExplorer", "SackExplorer", "BootsExplorer", "KeyPS", "NotePS" }) Go(ps, r1, PS);
		Go("Chest", r1, MR);
		// The lid is a Hit child of GOforLid, the object with the Animation.
		Hit("lid", Go("GOforLid", r1, AN), AS);
		Hit("Key", r1, typeof(AddToJournal));
		Hit("StudentNote", r1, AS);
		Zone("KeyZone", r1, typeof(UsingKeyInventory));
		Go("Rat1", r1, typeof(Rat));
		Go("Rat2", r1, typeof(Rat));
		foreach (string ps in new[] { "AloeCactus", "WellCactus", "Cactus1Cactus", "YuccaCactus", "BarrelCactus", "SkullCactus",
			"TumbleweedCactus", "SagebrushCactus", "CampfireCactus", "Cactus2Cactus", "FireMod2", "SmokeMod2", "TabletPS" }) Go(ps, r2, PS);
		// Found through Mod2Room's transform because Mod3Room also has a "Campfire", and the
		// indexer would return whichever was created first.
		Go("Logs", r2.transform.Find("Campfire").gameObject, MR);
		Hit("Tablet", r2, AS);
		Zone("CampfireZone", r2, typeof(UsingMatchboxInventory));
		Zone("FireTrigger", r2, typeof(FireTrigger));
		Go("Spider1", r2, typeof(Spider));
		Go("Spider2", r2, typeof(Spider));
		Zone("SpiderStart", r2, typeof(SpiderStart));
		foreach (string ps in new[] { "clotheslineCastle", "mandrakeCastle", "grainCastle", "arrowrootCastle", "potparselyCastle", "treeCastle",
			"fireCastle", "onionsCastle", "carrotsCastle", "oatmealCastle", "ArrowPS" }) Go(ps, r3, PS);
		Hit("ArrowOnDeck1", r3, typeof(AddToJournal));
		Hit("mat", r3);
		Zone("MatZone", r3, typeof(UsingArrowInventory));
		Zone("ThrowTrigger", r3, typeof(ThrowTrigger));
		Go("Bat", r3, typeof(Bat));
		Zone("BatStart", r3, typeof(BatStart));
		// Uses the lowercase alpine names with a suffix, for example "mushroomsAlpine".
		// Mod4Raycast's fields carry the same names.
		foreach (string ps in alpine) Go(ps + "Alpine", r4, PS);
		// The bees are children of the trigger, and StartBuzzing gets bee1..bee3 in WireScene.
		GameObject bees = Zone("BeeZone", r4, AS, typeof(StartBuzzing));
		for (int i = 1; i <= 3; i++) Go("Bee" + i, bees, AN);

		// Plant building: the platform, the tables, the part GUI on PartSize, swatches, highlights, gardens.
		Zone("BuildPlatform", null, typeof(BuildTrigger));
		PlantPlatform = Go("PlantPlatform", null, typeof(GetSkeleton));
		Go("PartsDictionary", null, typeof(ScoreDictionary));
		Hit("RotatePlant", null, typeof(RotatePlant));
		Go("RotateArrow", null, MR);
		GameObject skelTable = Go("SkelTable", null, AN);
		// Six skeleton pickers named "TreeSkel".."BigTrunkSkel", each a Hit under SkelTable.
		foreach (string s in new[] { "Tree", "Sphere", "Tube", "Teeth", "Curve", "BigTrunk" }) Hit(s + "Skel", skelTable, typeof(MakeTree));
		GameObject partsTable = Go("PartsTable", null, AN);
		foreach (string p in partNames)
		{
			Hit(p, partsTable, typeof(PickOne));
			// StemWithKnobs' highlighter is "SwithKHighlighter". PickOne wiring applies the same
			// mapping, so both must change together.
			Go((p == "StemWithKnobs" ? "SwithK" : p) + "Highlighter", partsTable, MR);
		}
		GameObject highlights = Go("Highlights", null);
		// One highlight per skeleton node; for example, TreeHolder gives T1Highlight..T5Highlight.
		// That makes 35 in all (5+7+6+5+5+7).
		foreach (var s in skeletons) for (int i = 1; i <= s.Item3; i++) Go(s.Item2 + i + "Highlight", highlights, MR);
		PartSize = Go("PartSize", null, typeof(HSlider), typeof(ManageGUI), typeof(ClearHighlighting), typeof(DeletePart),
			typeof(SkeletonHSlider), typeof(ManageSkelGUI), typeof(AlternateGUI));
		GameObject tex = Go("PartTexture", null, GT);
		for (int i = 1; i <= 12; i++) Go("Mat" + i, tex, GX, typeof(NewMaterial));
		GameObject skelTex = Go("SkelTexture", null, GT);
		for (int i = 1; i <= 12; i++) Go("MatSkeleton" + i, skelTex, GX, typeof(SkeletonMaterial));
		// The empty suffix builds FoliageHue with RedHue..NoHue using Hue; "B" builds BarkHue with
		// RedHueB..NoHueB using HueB.
		foreach (string b in new[] { "", "B" })
		{
			GameObject hue = Go(b == "" ? "FoliageHue" : "BarkHue", null, GT);
			foreach (string c in new[] { "Red", "Blue", "Purple", "Yellow", "Green", "No" }) Go(c + "Hue" + b, hue, GT, b == "" ? typeof(Hue) : typeof(HueB));
		}
		foreach (string g in new[] { "FoliageBrightness", "BarkBrightness", "BarkScale", "SkelBarkScale" }) Go(g, null, GT);
		for (int i = 1; i <= 3; i++) Go("PlantBuildingBG" + i, null, GX);
		Go("GUIManageGarden", null, typeof(Garden));
		Go("DoneBuilding", null, typeof(GUIFinishedPlant), typeof(FinishedBuilding));
		GameObject name = Go("GUINameChange", null, typeof(ChangeName));
		// The name-change script starts disabled; only its GUI objects exist from the start.
		name.GetComponent<ChangeName>().enabled = false;
		Go("GUINameChangeBG", name, GX);
		Go("GUINameChangeText", name, GT);
		// Gardens 1..6 each get a plan label, a name label and a Hit target carrying Clone.
		for (int i = 1; i <= 6; i++)
		{
			Go("PlantLabel" + i, null, GT);
			Go("Garden" + i + "Label", null, GT, typeof(PlantNameScript));
			Hit("Garden" + i, null, typeof(Clone));
		}
		// The mystery add-on stays hidden until the toss game is won (PlantSelections.Win shows it).
		GameObject mystery = Hit("MysteryPlantHolder", null);
		// The holder's collider and the child's renderer are switched off, so neither a ray nor
		// the eye finds the mystery plant at first.
		mystery.collider.enabled = false;
		Go("MysteryPlant", mystery, MR).renderer.enabled = false;
		Hit("MysteryContainer", null);

		// Plant toss game: globals, cannon, targets, GUI (General.Start hides the island and the containers).
		AllGlobals = Go("AllGlobals", null, typeof(AllGlobal));
		PTGameIsland = Go("PTGameIsland", null);
		PTGameContainers = Go("PTGameContainers", null);
		// The line of fire and the launch point turn with the nozzle.
		GameObject nozzle = Go("NozzleFinal", PTGameIsland, MR, typeof(MyMouseLook));
		Go("Line", PTGameIsland, typeof(LineRenderer));
		FireLocation = Go("FireLocation", nozzle, typeof(CannonRaycast));
		FireLocation2 = Go("FireLocation2", nozzle, AS, typeof(Shooter));
		Go("Water", FireLocation2, typeof(ParticleEmitter));
		Go("PlantPreview", null, typeof(PlantPreview));
		Go("PlantSelection", null, typeof(PlantSelections));
		// Each target's tag equals its name, for example "Barrel1".
		foreach (string t in new[] { "Box", "BagCradle", "Fence", "Barrel1", "Barrel2", "Crate", "TireCollider2", "quit" }) Hit(t, PTGameContainers).tag = t;
		// CubeResponse counts the Broccoli on FlowerCollider in OnCollisionEnter: a solid collider; the others are triggers.
		foreach (string c in new[] { "Barrel1Collider", "BagCollider", "BoxCollider", "TireCollider", "Barrel2Collider", "FlowerCollider", "CrateCollider" })
			Zone(c, PTGameContainers, typeof(CubeResponse)).tag = c;
		// This object was made as a trigger by Zone and is turned solid here.
		this["FlowerCollider"].collider.isTrigger = false;
		Zone("Quit", PTGameContainers, typeof(QuitTossGame));
		GameObject pt = Go("PTGameGUI", null);
		// The start and cancel buttons each have a background and a child text, and both carry the
		// same script.
		Go("GUIPTStartGame", Go("GUIPTStartButtonBG", pt, GX, typeof(StartGame)), GT, typeof(StartGame));
		Go("GUIPTCancelGame", Go("GUIPTCancelButtonBG", pt, GX, typeof(cancelPTgame)), GT, typeof(cancelPTgame));
		Go("GUIPTQuitNotice", pt, GT);
		Go("GUITextPlantPart", pt, GT);
		Go("GUIFire", pt, GT, typeof(PrepareToFire));
		Go("GUIShotCounter", pt, GT, typeof(ShotCounter));
		Go("GUITextMessages", pt, GT, typeof(TextMessages));
		Go("GUIAimQuitBall", pt, GT);
		Go("GUIYouWinText", Go("GUIYouWin", pt), GT);
		// Being inactive does not hide it from the indexer, which searches All regardless of
		// state, so PlantSelections still receives it.
		this["GUIYouWin"].SetActive(false);
		// The island ID texts share their names with CannonRaycast fields, which WireScene fills
		// by those names.
		foreach (string id in islandIDs) Go(id, pt, GT, typeof(PrepareToFire));

		// Late: General, the saved-plant loader, the teleport pads.
		StartupStuff = Go("StartupStuff", null, typeof(General), typeof(Maps), typeof(Focus), typeof(SpeedConstants), typeof(QuitGame));
		// Maps starts disabled on StartupStuff.
		StartupStuff.GetComponent<Maps>().enabled = false;
		Go("PlantLoader", null, typeof(Loading));
		// Each module pad is a trigger inside its room, made after StartupStuff and PlantLoader;
		// PlatformHome sits at the root.
		for (int m = 0; m < 4; m++) Pads[m] = Zone("PlatformMod" + (m + 1), Rooms[m], AS, typeof(teleport));
		PlatformHome = Zone("PlatformHome", null, AS, typeof(teleport));

		// Wiring has to follow creation, because every name it looks up must already be in All.
		WireScene();
		// Only root objects are passed in; GetComponentsInChildren then reaches every descendant,
		// so each script is visited once.
		foreach (GameObject go in All.Where(o => o.transform.parent == null)) FillArt(go);
		// Prefab art is filled before registration, so registered prefabs already hold their blank
		// assets.
		foreach (var p in Prefabs) { FillArt(p.Value); Engine.RegisterPrefab(p.Key, p.Value); }
	}

	static readonly string[] alpine = { "mushrooms", "conifer1", "conifer2", "snow", "cushionplant", "blueflowers", "dung", "conifer3", "cowparsnip", "lichen" };
	/// <summary>
	/// Each caption name gives a prefab "diaryCaptions".. and a StudentCard field with the same
	/// name.
	/// </summary>
	static readonly string[] captions = { "diary", "tablet", "binoculars", "nozzle", "studentnote" };
	/// <summary>
	/// The order must match the lowercase parts array in MakePrefabs, since both are indexed
	/// together; there are 13 entries in each.
	/// </summary>
	static readonly string[] partNames = { "Palm", "Flower", "Eggplant", "StemWithKnobs", "Capsule", "Crystal", "Spikes", "Nortree", "Fern", "Desert", "Brom", "Melon", "Mystery" };
	/// <summary>
	/// Each name is a prefab, a tag, and a field on both Shooter and PlantPreview.
	/// </summary>
	static readonly string[] produce = { "Mushroom", "Oatmeal", "Leek", "Potato", "Broccoli", "Apple", "Banana", "Basil", "Aubergine", "Carrot", "Bread" };
	static readonly string[] islandIDs = { "RedIslandID", "GreenIslandID", "BlueIslandID", "YellowIslandID", "BrownIslandID", "UnknownIslandID", "PinkIslandID", "QuitID" };
	/// <summary>Skeleton holders: holder, node prefix, node count, mesh name.</summary>
	static readonly Tuple<string, string, int, string>[] skeletons = {
		Tuple.Create("TreeHolder", "T", 5, "Tree"), Tuple.Create("SphereHolder", "S", 7, "Sphere"), Tuple.Create("TubeHolder", "TU", 6, "Tube"),
		Tuple.Create("TeethHolder", "TE", 5, "Teeth"), Tuple.Create("CurveHolder", "C", 5, "Curve"), Tuple.Create("BigTrunkHolder", "BT", 7, "BigTrunk") };

	void MakePrefabs()
	{
		GameObject warning = Prefab("GUIWarning");
		Sub(warning, "WarningText", GT);
		Sub(warning, "WarningBG", GX);
		Sub(Prefab("GUIFinishGame", GX), "GUIFinishGameText", GT);
		Prefab("BowModel", MR);
		Prefab("TypistModel", MR);
		// Each caption prefab's text is set to its own name, for example "tabletCaptions".
		foreach (string c in captions) Prefab(c + "Captions", GT).guiText.text = c + "Captions";
		Prefab("MagGlass", SP, MR);

		// Part holders: the root holds Parameters; child 0 is the part, named as Parameters expects.
		string[] parts = { "palm", "flower", "eggplant", "stemwithknobs", "capsule", "crystal", "spikes", "nortree", "fern", "desert", "brom", "melon", "mystery" };
		for (int i = 0; i < parts.Length; i++)
		{
			// The holder name comes from partNames, except StemWithKnobs becomes "SWithKHolder",
			// with a capital W unlike the highlighter's "SwithK".
			GameObject holder = Prefab((partNames[i] == "StemWithKnobs" ? "SWithK" : partNames[i]) + "Holder", typeof(Parameters), BC);
			GameObject part = Sub(holder, parts[i], MR);
			// Palm, nortree and fern parts carry two materials on their renderer; the other parts
			// keep the renderer's default.
			if (parts[i] == "palm" || parts[i] == "nortree" || parts[i] == "fern") part.renderer.materials = new[] { new Material(), new Material() };
			if (parts[i] == "stemwithknobs") { Sub(part, "Tree", MR); Sub(part, "Revo", MR); }
			if (parts[i] == "spikes") { Sub(part, "Tree", MR); Sub(part, "Leaf", MR); }
		}

		// Skeleton holders: the skeleton (BoxCollider, ChangeMaterial) → mesh ("Tree"..) → nodes ("T1"..,
		// BuildPlant, collider) each with its node sphere as child 0 (tube nodes tagged "TU"); the
		// curve's mesh has a tip and then its ParticleSystem (child 6).
		foreach (var s in skeletons)
		{
			GameObject skel = Prefab(s.Item1, BC, typeof(ChangeMaterial));
			GameObject mesh = Sub(skel, s.Item4, MR);
			for (int i = 1; i <= s.Item3; i++)
			{
				// Node names are the prefix plus a 1-based index, for example TU1..TU6 for the
				// tube.
				GameObject node = Sub(mesh, s.Item2 + i, BC, typeof(BuildPlant));
				if (s.Item2 == "TU") node.tag = "TU";
				// The "Node" child is made here as the node's first child and handed to
				// BuildPlant's sphere field through Set.
				Set(node.GetComponent<BuildPlant>(), "sphere", Sub(node, "Node", MR));
			}
			// With Curve's five nodes at children 0–4, CurveTip becomes child 5 and CurvePS child
			// 6.
			if (s.Item4 == "Curve") { Sub(mesh, "CurveTip", MR); Set(skel.GetComponent<ChangeMaterial>(), "curvePS", Sub(mesh, "CurvePS", PS)); }
		}

		// Produce for the toss game (tag = name), the quit ball, the creatures.
		foreach (string p in produce.Concat(new[] { "QuitBall" }))
		{
			GameObject item = Prefab(p, MR, BC, typeof(Rigidbody), AN, typeof(Explosion));
			item.tag = p;
			// Each item's Burst particle child goes into its Explosion's burst field.
			Set(item.GetComponent<Explosion>(), "burst", Sub(item, "Burst", PS));
			if (p == "Broccoli") Sub(item, "Broccoli", MR);
			// Only the Apple is scaled, to 61 on each axis.
			if (p == "Apple") item.transform.localScale = new Vector3(61, 61, 61);
		}
		foreach (string c in new[] { "RatModel", "SpiderModel", "BatModel" })
			Wire(Prefab(c, MR, typeof(Rigidbody), typeof(DestroyScript)).GetComponent<DestroyScript>(), new { destroyTime = 10 });
		GameObject journalSprites = Prefab("JournalSprites", typeof(tk2dSpriteCollectionData)), pageSprites = Prefab("HintPageSprites", typeof(tk2dSpriteCollectionData));
		// The index in this list is the sprite id used in WireScene: 2 is "ScoreCard" and 3 is
		// "Empty".
		journalSprites.GetComponent<tk2dSpriteCollectionData>().spriteNames.AddRange(new[] {
			"LabPassword", "Diary", "ScoreCard", "Empty", "Matches", "HelpServiceTab1", "IncidentReport", "Key", "Laptop", "Notebook", "Arrowhead" });
		// Page sprite order is Mod2, Mod1, Mod4, Mod3.
		pageSprites.GetComponent<tk2dSpriteCollectionData>().spriteNames.AddRange(new[] { "Mod2Page", "Mod1Page", "Mod4Page", "Mod3Page" });
	}

	void WireScene()
	{
		// "Mod2Room/FireMod2" uses the path form of the indexer.
		GameObject q = QandA, score = this["GUIScore"], percent = this["GUIPercentage"], count = this["GUIQuestionCount"],
			magnifier = this["GUIMagnifier"], butterfly = this["GUIButterfly"], card = this["StudentCard"], bg = this["GUIBackToGame"],
			fire = this["Mod2Room/FireMod2"], smoke = this["Mod2Room/SmokeMod2"], lid = this["lid"];
		var journalSprites = Prefabs["JournalSprites"].GetComponent<tk2dSpriteCollectionData>();

		// Property names here must match General's field names exactly, including their casing, or
		// Set throws MissingFieldException.
		Wire<General>("StartupStuff", new {
			rotateplant = this["RotatePlant"], buildplantplatform = this["BuildPlatform"], Question = this["GUIQuestion"], HintCamera = HintsCamera,
			lanterncamera = LanternCamera, magnifier, roommod1 = Rooms[0], roommod2 = Rooms[1], roommod3 = Rooms[2], roommod4 = Rooms[3],
			homebaseroom1 = HomeBaseRooms[0], homebaseroom2 = HomeBaseRooms[1], homebaseroom3 = HomeBaseRooms[2], PTGameIsland, PTGameContainers,
			PWCamera = PasswordCamera, passwordEnter = this["LabDoor"], MenuCamera, music = MusicPlayer, lid, lockerdoor = this["LockerDoor"],
			firelocation2 = FireLocation2, diary = this["Diary"], BackToGame = bg, hints = HintList, matchbox = this["Matchbox"], key = this["Key"],
			arrow = this["ArrowOnDeck1"], fireMod2 = fire, smokeMod2 = smoke, guibutterfly = butterfly, laptopPW = this["Laptop"], questioncount = count,
			rat1 = this["Rat1"], rat2 = this["Rat2"], Spider1 = this["Spider1"], Spider2 = this["Spider2"], bat = this["Bat"],
			JournalInstructions = this["GUIJournalInstructions"], startbuzzing = this["BeeZone"], platformMod1 = Pads[0], platformMod2 = Pads[1],
			platformMod3 = Pads[2], platformMod4 = Pads[3], platformHomebase = PlatformHome, qanda = q, tablet = this["Tablet"],
			binoculars = this["Binoculars"], nozzle = this["Nozzle"], studentnote = this["StudentNote"], door1 = this["SlidingDoor1"], door2 = this["SlidingDoor2"] });
		Wire<Focus>("StartupStuff", new { HintsCamera, Buildplantcamera = BuildPlantCamera, QandAcamera = QandACamera, PTCamera,
			PTNozzle = this["NozzleFinal"], PTGlobals = AllGlobals, PlantBuildingBG1 = this["PlantBuildingBG1"], PlantBuildingBG2 = this["PlantBuildingBG2"],
			PlantBuildingBG3 = this["PlantBuildingBG3"] });
		Wire<QuitGame>("StartupStuff", new { player = Player });
		Wire<PlayerCrouch>("FirstPersonController", new { QandAcamera = QandACamera });
		// The body gets MouseX and the camera gets MouseY, splitting the two look axes between the
		// two objects.
		Wire<MouseLook>("FirstPersonController", new { axes = MouseLook.RotationAxes.MouseX });
		Wire<MouseLook>("MainCamera", new { axes = MouseLook.RotationAxes.MouseY });
		Wire<Bow>("Bow", new { bowPrefab = Prefabs["BowModel"] });
		Wire<BackToGame>("GUIBackToGame", new { menucamera = MenuCamera, magnifier, StartUpStuff = StartupStuff, HIntcamera = HintsCamera,
			PWcamera = PasswordCamera, qandaCamera = QandACamera, journalcamera = JournalCamera, passwordenter = this["LabDoor"], PTCamera,
			plantCamera = PlantCamera, Fire = this["GUIFire"], rotateplant = this["RotatePlant"], lanterncamera = LanternCamera });
		// Both the background and its child text carry QuitToMainMenu and receive the same fields.
		foreach (string n in new[] { "GUISave&QuitBG", "GUISave&Quit" })
			Wire<QuitToMainMenu>(n, new { player = Player, tooltip = this["GUIQuitTooltip"], donebuilding = this["DoneBuilding"] });
		// The option toggles' MenuItems: on, off, on-hover, off-hover (on each toggle that has them).
		foreach (MonoBehaviour t in this["GUIMenu"].GetComponentsInChildren<MonoBehaviour>())
			if (t.GetType().GetField("MenuItems") != null) Set(t, "MenuItems", Textures(t.GetType().Name, 4));
		Wire<CCOnOff>("GUICC", new { studentcard = card });
		// The butterfly gets eight frames, butterfly0..butterfly7, at speed 30.
		Wire<flap>("GUIButterfly", new { speed = 30, flapping = Textures("butterfly", 8) });
		// Fader's loadGUI points at Fader's own object.
		Wire<Fader>("Fader", new { loadGUI = this["Fader"] });
		foreach (string n in new[] { "JumpOutside", "JumpInside" }) Wire<Jump>(n, new { player = Player });

		// Questions: the raycasters, the four modules, the answer panel.
		Mod1Raycast m1 = MainCamera.GetComponent<Mod1Raycast>();
		Mod2Raycast m2 = MainCamera.GetComponent<Mod2Raycast>();
		Mod3Raycast m3 = MainCamera.GetComponent<Mod3Raycast>();
		// Each raycaster's spheres come from its own room through Transform.Find; the indexer
		// would hand all three Mod1Room's spheres. m1 maps to room 0, m2 to room 1, and the rest
		// to room 2.
		foreach (MonoBehaviour rc in new MonoBehaviour[] { m1, m2, m3 })
			Numbered(rc, "Sphere", i => Rooms[rc == m1 ? 0 : rc == m2 ? 1 : 2].transform.Find("Sphere" + i).gameObject, 10);
		Wire(m1, new { chest = this["Chest"], lid, lidGO = this["GOforLid"], key = this["Key"], Book1Explorer = this["Book1Explorer"],
			PickaxeExplorer = this["PickaxeExplorer"], PotionExplorer = this["PotionExplorer"], PotExplorer = this["PotExplorer"],
			CoinExplorer = this["CoinExplorer"], SkullExplorer = this["SkullExplorer"], GlobeExplorer = this["GlobeExplorer"],
			TesttubesExplorer = this["TesttubesExplorer"], SackExplorer = this["SackExplorer"], BootsExplorer = this["BootsExplorer"],
			keyPS = this["KeyPS"], notePS = this["NotePS"], mod1QandA = q, questioncount = count, studentcard = card });
		// Field names equal object names, so each field takes the object of the same name.
		foreach (string ps in new[] { "AloeCactus", "WellCactus", "Cactus1Cactus", "YuccaCactus", "BarrelCactus", "SkullCactus", "TumbleweedCactus",
			"SagebrushCactus", "CampfireCactus", "Cactus2Cactus" }) Set(m2, ps, this[ps]);
		Wire(m2, new { mod2QandA = q, fireMod2 = fire, smokeMod2 = smoke, tabletPS = this["TabletPS"], HBRaycast = MainCamera,
			matchbox = this["Matchbox"], questioncount = count, studentcard = card });
		foreach (string ps in new[] { "clotheslineCastle", "mandrakeCastle", "grainCastle", "arrowrootCastle", "potparselyCastle", "treeCastle",
			"fireCastle", "onionsCastle", "carrotsCastle", "oatmealCastle" }) Set(m3, ps, this[ps]);
		Wire(m3, new { mod3QandA = q, ArrowPS = this["ArrowPS"], Arrow = this["ArrowOnDeck1"], mat = this["mat"],
			usingarrowinventory = this["MatZone"], questioncount = count });
		// A new GetComponents array is made on every pass; IndexOf still works because the same
		// components come back in the same order.
		foreach (MonoBehaviour mod in q.GetComponents<MonoBehaviour>())
		{
			// m runs 0..3, so Mod1QandAScript reads Mod1Text1..10 from Rooms[0], and so on.
			int m = Array.IndexOf(q.GetComponents<MonoBehaviour>(), mod);
			Numbered(mod, "Hint", i => Rooms[m].transform.Find("Mod" + (m + 1) + "Text" + i).gameObject, 10);
			// Every module script must declare both Answer1..4 and answer1..4, or Set throws
			// MissingFieldException.
			Numbered(mod, "Answer", i => this["GUIAnswer" + i], 4);
			Numbered(mod, "answer", i => this["GUIAnswer" + i], 4);
			Wire(mod, new { GUIScore = score, Question = this["GUIQuestion"], moreInfo = this["GUIExplain"], PictureBox = this["GUIPicture"],
				Frame = this["GUIBox"], check = this["GUICheck"], scoredelay = 1.5f, musicFadeTime = 2f, music = MusicPlayer, questioncount = count,
				guibutterfly = butterfly, cancelquestion = this["GUICancel"], facepos1 = 0.6f, facepos2 = 0.5f, facepos3 = 0.4f, facepos4 = 0.3f });
			// Index 1, Mod2QandAScript, does not get overallscore.
			if (m != 1) Set(mod, "overallscore", percent);
		}
		Wire<QuestionDone>("GUIBack", new { face = this["GUIFace"], GUIScore = score, GUIPercentage = percent, music = MusicPlayer,
			guibutterfly = butterfly, cancelquestion = this["GUICancel"], musicFadeTime = 2f, magnifier });
		Wire<CancelQuestion>("GUICancel", new { magnifier, face = this["GUIFace"], GUIScore = score, GUIPercentage = percent, musicFadeTime = 2f,
			music = MusicPlayer, guibutterfly = butterfly, mod1QandA = q, mod2QandA = q, mod3QandA = q, mod4QandA = q });

		// Hints.
		Numbered(HintList.GetComponent<HintList>(), "Hint", i => this["HintListText" + i], 10);
		Wire<HintList>("HintList", new { HintTotal = this["HintTotal"] });
		// Includes inactive hint texts in every room.
		foreach (hints1 h in Rooms.SelectMany(r => r.GetComponentsInChildren<hints1>(true))) Wire(h, new { hintlist = HintList });
		Wire<CloseHints>("CloseHints", new { HintCamera = HintsCamera, magnifier });
		this["HintPage"].GetComponent<tk2dSprite>().Collection = Prefabs["HintPageSprites"].GetComponent<tk2dSpriteCollectionData>();

		// Journal: slots start empty (sprite 3), slot 6 holds the score card.
		Numbered(Journal.GetComponent<Journal>(), "JournalPos", i => this["JournalPos" + i], 5);
		// This covers JournalShow as well as every JournalPos sprite. Sprite 3 is "Empty" in
		// JournalSprites.
		foreach (tk2dSprite s in Journal.GetComponentsInChildren<tk2dSprite>(true)) { s.Collection = journalSprites; s.spriteId = 3; }
		// Sprite 2 is "ScoreCard".
		this["JournalPos6"].GetComponent<tk2dSprite>().spriteId = 2;
		Prefabs["MagGlass"].GetComponent<tk2dSprite>().Collection = journalSprites;
		for (int p = 1; p <= 6; p++)
		{
			Pocket pocket = this["Pocket" + p].GetComponent<Pocket>();
			// Every pocket sees all six slots, while Journal sees only five.
			Numbered(pocket, "JournalPos", i => this["JournalPos" + i], 6);
			Wire(pocket, new { journalShow = this["JournalShow"], Items = this["GUIJournalItems"], Instructions = this["GUIJournalInstructions"],
				keyInventory = this["KeyZone"], matchboxInventory = this["CampfireZone"], arrowInventory = this["MatZone"],
				throwtrigger = this["ThrowTrigger"], magGlass = Prefabs["MagGlass"], fireMod2 = fire, smokeMod2 = smoke });
			// Slot p is paired with pocket p; the Pocket component is passed as it is, so Set
			// stores it unchanged.
			Wire<JournalItem>("JournalPos" + p, new { pocket, journalShow = this["JournalShow"] });
		}

		// Lab doors, password screen, campfire, creatures, bees.
		Wire<DoorManager>("LabDoor", new { musicplayer = MusicPlayer, passwordCamera = PasswordCamera, startupstuff = StartupStuff,
			Slidingdoor1 = this["SlidingDoor1"], Slidingdoor2 = this["SlidingDoor2"], GUIScore = score });
		Wire<PasswordEnter>("LabDoor", new { password = this["ExitButton"] });
		Wire<Password>("ExitButton", new { PWCamera = PasswordCamera, doorManager = this["LabDoor"], magnifier, Slidingdoor1 = this["SlidingDoor1"],
			Slidingdoor2 = this["SlidingDoor2"], warning = this["PWWarning"], startupstuff = StartupStuff, GUIScore = score });
		foreach (PWImages img in this["PasswordScreen"].GetComponentsInChildren<PWImages>(true)) Wire(img, new { passwordenter = this["LabDoor"] });
		Wire<FireTrigger>("FireTrigger", new { fireMod2 = fire, smokeMod2 = smoke });
		// Rats and spiders roam with the same range, 5 to 10, at speed 2; the bat gets only the
		// range.
		foreach (string r in new[] { "Rat1", "Rat2" }) Wire<Rat>(r, new { rat = Prefabs["RatModel"], MinRange = 5, MaxRange = 10, speed = 2f });
		foreach (string s in new[] { "Spider1", "Spider2" }) Wire<Spider>(s, new { spider = Prefabs["SpiderModel"], MinRange = 5, MaxRange = 10, speed = 2f });
		Wire<Bat>("Bat", new { bat = Prefabs["BatModel"], MinRange = 5, MaxRange = 10 });
		Wire<BatStart>("BatStart", new { Bat1 = this["Bat"] });
		Wire<SpiderStart>("SpiderStart", new { Spider1 = this["Spider1"] });
		Numbered(this["BeeZone"].GetComponent<StartBuzzing>(), "bee", i => this["Bee" + i], 3);

		// Plant building.
		Wire<ManageGUI>("PartSize", new { barkhue = this["BarkHue"], barktexture = this["PartTexture"], barkscale = this["BarkScale"],
			barkbrightness = this["BarkBrightness"], foliagehue = this["FoliageHue"], foliagebrightness = this["FoliageBrightness"] });
		// Both fields point at PartSize itself, so a component-typed field takes PartSize's own
		// component of that type.
		Wire<HSlider>("PartSize", new { clearhighlighting = PartSize, deletethispart = PartSize });
		Wire<ManageSkelGUI>("PartSize", new { Skelbarkscale = this["SkelBarkScale"], buildplantcamera = BuildPlantCamera });
		Wire<AlternateGUI>("PartSize", new { buildplantcamera = BuildPlantCamera });
		// Only the foliage swatches Mat1..12 are wired; the MatSkeleton swatches are left with
		// their defaults.
		for (int i = 1; i <= 12; i++) Wire<NewMaterial>("Mat" + i, new { barkscale = this["BarkScale"] });
		foreach (MakeTree t in this["SkelTable"].GetComponentsInChildren<MakeTree>()) Wire(t, new { parts = this["PartsTable"] });
		Wire<GUIFinishedPlant>("DoneBuilding", new { finishedbuilding = this["DoneBuilding"] });
		Wire<FinishedBuilding>("DoneBuilding", new { rotateArrow = this["RotateArrow"], Skeltable = this["SkelTable"], Partstable = this["PartsTable"],
			guifininshedplant = this["DoneBuilding"] });
		// ChangeName and Loading both get label1..6 and garden1label..garden6label.
		foreach (Component c in new Component[] { this["GUINameChange"].GetComponent<ChangeName>(), this["PlantLoader"].GetComponent<Loading>() })
		{
			Numbered(c, "label", i => this["PlantLabel" + i], 6);
			for (int i = 1; i <= 6; i++) Set(c, "garden" + i + "label", this["Garden" + i + "Label"]);
		}
		Wire<ChangeName>("GUINameChange", new { buildplantcamera = BuildPlantCamera, namechangeBG = this["GUINameChangeBG"], namechangeText = this["GUINameChangeText"] });
		for (int g = 1; g <= 6; g++)
		{
			Clone clone = this["Garden" + g].GetComponent<Clone>();
			// i - 1 indexes skeletons, so prefab1 is TreeHolder and prefab6 is BigTrunkHolder.
			Numbered(clone, "prefab", i => Prefabs[skeletons[i - 1].Item1], 6);
			Wire(clone, new { partsdictionary = this["PartsDictionary"] });
		}

		// Toss game.
		var food = produce.ToDictionary(p => p, p => Prefabs[p]);
		foreach (MonoBehaviour c in new MonoBehaviour[] { FireLocation2.GetComponent<Shooter>(), this["PlantPreview"].GetComponent<PlantPreview>() })
		{
			foreach (var f in food) Set(c, f.Key, f.Value);
			Set(c, "quitBall", Prefabs["QuitBall"]);
		}
		Wire<Shooter>("FireLocation2", new { Fire = this["GUIFire"], Water = this["Water"], ShotCounter = this["GUIShotCounter"],
			PlantPreview = this["PlantPreview"], PlantSelection = this["PlantSelection"], PlantCamera, size = 1f, InstanceLife = 5f, menuCamera = MenuCamera });
		Wire<PlantPreview>("PlantPreview", new { PreviewText = this["GUITextPlantPart"], RotationSpeedX = 20f, RotationSpeedY = 20f, RotationSpeedZ = 20f });
		Wire<PlantSelections>("PlantSelection", new { PlantPreview = this["PlantPreview"], FireLocation2, FireLocation, aimQuitBall = this["GUIAimQuitBall"],
			YouWin = this["GUIYouWin"], startbutton = this["GUIPTStartButtonBG"], PlantCamera, mysterycontainer = this["MysteryContainer"],
			mysteryplant = this["MysteryPlant"], quitnotice = this["GUIPTQuitNotice"] });
		foreach (string n in new[] { "GUIPTStartButtonBG", "GUIPTStartGame" })
			Wire<StartGame>(n, new { PlantSelection = this["PlantSelection"], Fire = this["GUIFire"], SecondCamera = PlantCamera, MainCamera, AllGlobals,
				YouWin = this["GUIYouWinText"], GUIStartNew = this["GUIPTStartButtonBG"], startbutton = this["GUIPTStartButtonBG"],
				cancelButton = this["GUIPTCancelButtonBG"], quitnotice = this["GUIPTQuitNotice"] });
		// Each field of CannonRaycast is named like its ID object.
		foreach (string id in islandIDs) Set(FireLocation.GetComponent<CannonRaycast>(), id, this[id]);
		// Includes inactive containers; every CubeResponse gets the same message text and Barrel2.
		foreach (CubeResponse c in PTGameContainers.GetComponentsInChildren<CubeResponse>(true))
			Wire(c, new { TextMessages = this["GUITextMessages"], Barrel2 = this["Barrel2"] });
		Wire<QuitTossGame>("Quit", new { PlantTossingCamera = PTCamera, plantCamera = PlantCamera, MainCamera, magnifier, Globals = AllGlobals,
			Player, PTGameIsland, PTGameContainers, musicplayer = MusicPlayer, fireLocation = FireLocation });

		// Teleport pads: each module pad leads home; the Home Base pad's exit is picked by HomeBaseRaycast.
		foreach (GameObject pad in Pads.Concat(new[] { PlatformHome }))
			Wire(pad.GetComponent<teleport>(), new { exit = pad == PlatformHome ? null : PlatformHome.transform, mod1QandA = q, mod2QandA = q,
				mod3QandA = q, mod4QandA = q, musicFadeTime = 2f, Mod1Room = Rooms[0], Mod2Room = Rooms[1], Mod3Room = Rooms[2], Mod4Room = Rooms[3],
				HomeBaseRoom1 = HomeBaseRooms[0], HomeBaseRoom2 = HomeBaseRooms[1], HomeBaseRoom3 = HomeBaseRooms[2], rat1 = this["Rat1"],
				rat2 = this["Rat2"], Spider1 = this["Spider1"], Spider2 = this["Spider2"], bat = this["Bat"], musicplayer = MusicPlayer,
				hints = HintList, hintpageimage = this["HintPage"], lanterncamera = LanternCamera, lanternlight = this["LanternLight"],
				questioncount = count, fireMod2 = fire, smokeMod2 = smoke, typistScript = this["Typist"] });

		// The scripts of the game written for this project.
		Wire<HomeBaseRaycast>("MainCamera", new { homePad = PlatformHome, PlatformMod1 = Pads[0].transform, PlatformMod2 = Pads[1].transform,
			PlatformMod3 = Pads[2].transform, PlatformMod4 = Pads[3].transform, PTCamera, PTGameIsland, PTGameContainers, studentcard = card });
		// Each room's sphere i and text i both get that room's text i as hintText; Find keeps the
		// lookup inside the room.
		for (int m = 0; m < 4; m++)
			for (int i = 1; i <= 10; i++)
			{
				GameObject text = Rooms[m].transform.Find("Mod" + (m + 1) + "Text" + i).gameObject;
				foreach (string hinted in new[] { "Sphere" + i, text.name }) Wire(Rooms[m].transform.Find(hinted).GetComponent<TurnOnText>(), new { hintText = text });
			}
		Mod4Raycast m4 = MainCamera.GetComponent<Mod4Raycast>();
		// Mod4Room's objects are found through r4Find, inside that room.
		foreach (string ps in alpine) Set(m4, ps + "Alpine", r4Find(ps + "Alpine"));
		Numbered(m4, "Sphere", i => r4Find("Sphere" + i), 10);
		Wire(m4, new { mod4QandA = q, questioncount = count });
		for (int i = 1; i <= 4; i++)
			Wire(this["GUIAnswer" + i].GetComponent("Answer" + i), new { mod1QandA = q, mod2QandA = q, mod3QandA = q, mod4QandA = q, cancelquestion = this["GUICancel"] });
		foreach (string n in new[] { "Matchbox", "Laptop", "Key", "ArrowOnDeck1" }) Wire<AddToJournal>(n, new { journal = Journal });
		Wire<ThrowTrigger>("ThrowTrigger", new { bow = this["Bow"] });
		Wire<Typist>("Typist", new { typistPrefab = Prefabs["TypistModel"] });
		// StudentCard gets two named textures, so FillArt leaves this field alone.
		Wire<StudentCard>("StudentCard", new { cards = new[] { new Texture2D { name = "nerdmale" }, new Texture2D { name = "eltedor" } } });
		// Each caption field receives its prefab; Set converts it only if the field is a component
		// type.
		foreach (string c in captions) Set(card.GetComponent<StudentCard>(), c + "Captions", Prefabs[c + "Captions"]);
		Wire<TextMessages>("GUITextMessages", new { PlantSelection = this["PlantSelection"], PlantCamera, Fire = this["GUIFire"], ShotCounter = this["GUIShotCounter"] });
		Wire<BuildTrigger>("BuildPlatform", new { rotateArrow = this["RotateArrow"], Skeltable = this["SkelTable"], Partstable = this["PartsTable"] });
		foreach (PickOne p in this["PartsTable"].GetComponentsInChildren<PickOne>())
			Wire(p, new { highlighter = this[(p.name == "StemWithKnobs" ? "SwithK" : p.name) + "Highlighter"] });
		// whichlabel gets "Plant1".."Plant6" as strings, which Set assigns without conversion.
		for (int i = 1; i <= 6; i++) Wire<PlantNameScript>("Garden" + i + "Label", new { whichlabel = "Plant" + i, changename = this["GUINameChange"] });
		Wire<RotatePlant>("RotatePlant", new { rotationspeed = 90f });
	}
	/// <summary>
	/// Throws NullReferenceException if Mod4Room has no child of that name.
	/// </summary>
	GameObject r4Find(string name) { return Rooms[3].transform.Find(name).gameObject; }
}
