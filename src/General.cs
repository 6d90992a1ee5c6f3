/*
 * Runs the main in-game scene. On start it disables every overlay camera and GUI script, then
 * restores progress saved in PlayerPrefs: the current platform room, the player's pose, triggered
 * events, collected journal items and the score. Each frame Update walks one ordered if/else chain
 * of UI states (Q&A, plant building, hint key, password entry, journal key, open journal, menu,
 * plant tossing, Escape from the main camera, map key), and only the first matching state runs,
 * switching cameras, movement scripts and cursor lock. Coroutines handle the delayed follow-up
 * work: re-enabling a raycast after an overlay closes, removing the shared warning object and
 * hiding a room after fade-in. Static flags such as menuOn, whichRC and the item flags are shared
 * with other scripts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class General : MonoBehaviour 
{
	public GameObject rotateplant;
	public GameObject buildplantplatform;
	public GUIText Question;
	
	/// <summary>
	/// Start finds the overlay cameras below by name and disables them. Update reads their enabled
	/// state to decide which UI mode the player is in.
	/// </summary>
	private GameObject qandaCamera;
	private Camera QandA;
	private GameObject Plantcamera;
	private GameObject plantparts;
	private GameObject garden;
	private GameObject finishbuild; 
	private Camera plantcamera;
	public GameObject HintCamera;
	private GameObject Journalcamera;
	private Camera journalcamera;
	private GameObject PlantTossingCamera;
	private Camera plantTossingcamera;
	public GameObject lanterncamera;
	public GameObject magnifier;
	
	/// <summary>
	/// cam is the object named MainCamera, and camMain is its MouseLook. camMain is switched
	/// separately from the Camera component so the view can stop rotating while the camera still
	/// draws, as when the journal closes over the hint camera.
	/// </summary>
	private GameObject cam;
	private Camera camMainCamera;
	private MouseLook camMain;
	
	/// <summary>
	/// Every overlay here freezes the player by disabling motor, look and camMain together.
	/// </summary>
	private GameObject Player;
	private CharacterMotor motor;
	private MouseLook look;	
	
	/// <summary>
	/// These are held as plain MonoBehaviour so Update and DelayRayCast can toggle each raycast's
	/// enabled flag the same way. All five are components on MainCamera, assigned in Start.
	/// </summary>
	private MonoBehaviour HomeBaseRC;
	private MonoBehaviour Module1RC;
	private MonoBehaviour Module2RC;
	private MonoBehaviour Module3RC;
	private MonoBehaviour Module4RC;

	/// <summary>
	/// Update treats "no module room active" as being outside a destination, and that blocks hints
	/// and maps.
	/// </summary>
	public GameObject roommod1;
	public GameObject roommod2; 
	public GameObject roommod3;
	public GameObject roommod4;
	
	/// <summary>
	/// Every restored module platform turns homebaseroom2 on, and WaitTillLoad3 turns it off three
	/// seconds later.
	/// </summary>
	public GameObject homebaseroom1;
	public GameObject homebaseroom2;
	public GameObject homebaseroom3;
	
	/// <summary>
	/// Holds the most recently instantiated warning. DestroyWarning and DestroyPTGameWarning
	/// destroy whatever go points to when their delay ends.
	/// </summary>
	GameObject go;
	
	/// <summary>
	/// Set when a warning is spawned and cleared by DestroyWarning, so repeated H or M presses
	/// cannot stack warnings during the three-second window.
	/// </summary>
	bool PressedH;
	/// <summary>
	/// HintsOn and JournalOn track whether the hint and journal overlays are showing. The toggle
	/// branches in Update flip each flag together with its camera.
	/// </summary>
	public bool HintsOn;
	public bool JournalOn;
	public bool PWOn;
	public bool MapsOn;
	
	public GameObject PTGameIsland;
	public GameObject PTGameContainers;
	
	public GameObject PWCamera;
	public GameObject passwordEnter;
	
	public GameObject MenuCamera;
	/// <summary>
	/// Static, so other scripts can read whether the pause menu is up. Most branches in Update that
	/// enable the menu camera also set it true.
	/// </summary>
	public static bool menuOn;
	
	public GameObject music;
	
	public GameObject lid;
	public GameObject lockerdoor;
	public GameObject firelocation2;
	public GameObject diary;
	
	//for menus
	public void musicOnorOff(bool Off)
	{
		// Applies the music mute choice only while build scene index 1 is loaded; in any other
		// scene the call does nothing.
		if(Application.loadedLevel == 1)
		{
			if(Off)
			{
				music.GetComponent<AudioSource>().mute = true;
			}
			else
			{
				music.GetComponent<AudioSource>().mute = false;
			}
		}
	}
	
	/// <summary>
	/// Sets MainCamera's MouseLook vertical sensitivity to -2 to invert the Y axis, or to 2 for
	/// normal. Like the other menu setters, it acts only in scene 1.
	/// </summary>
	public void invertYOnorOff(bool On)
	{
		if(Application.loadedLevel == 1)
		{
			if(On)
			{
				GameObject.Find("MainCamera").GetComponent<MouseLook>().sensitivityY = -2f;
			}
			else
			{
				GameObject.Find("MainCamera").GetComponent<MouseLook>().sensitivityY = 2f;
			}
		}
	}
	
	/// <summary>
	/// Mutes or unmutes the AudioSource on each listed sound-effect object as one group. Every
	/// object here must carry an AudioSource, and a new effect source has to be added to both
	/// branches.
	/// </summary>
	public void sfxOnorOff(bool Off)
	{
		if(Application.loadedLevel == 1)
		{
			if(Off)
			{
				lid.GetComponent<AudioSource>().mute = true;
				lockerdoor.GetComponent<AudioSource>().mute = true;
				firelocation2.GetComponent<AudioSource>().mute = true;
				platformMod1.GetComponent<AudioSource>().mute = true;
				platformMod2.GetComponent<AudioSource>().mute = true;
				platformMod3.GetComponent<AudioSource>().mute = true;
				platformMod4.GetComponent<AudioSource>().mute = true;
				platformHomebase.GetComponent<AudioSource>().mute = true;
				startbuzzing.GetComponent<AudioSource>().mute = true;
				qanda.GetComponent<AudioSource>().mute = true;
				door1.GetComponent<AudioSource>().mute = true;
				door2.GetComponent<AudioSource>().mute = true;
			}
			else
			{
				lid.GetComponent<AudioSource>().mute = false;
				lockerdoor.GetComponent<AudioSource>().mute = false;
				firelocation2.GetComponent<AudioSource>().mute = false;
				platformMod1.GetComponent<AudioSource>().mute = false;
				platformMod2.GetComponent<AudioSource>().mute = false;
				platformMod3.GetComponent<AudioSource>().mute = false;
				platformMod4.GetComponent<AudioSource>().mute = false;
				platformHomebase.GetComponent<AudioSource>().mute = false;
				startbuzzing.GetComponent<AudioSource>().mute = false;
				qanda.GetComponent<AudioSource>().mute = false;
				door1.GetComponent<AudioSource>().mute = false;
				door2.GetComponent<AudioSource>().mute = false;
			}
		}
	}
	
	/// <summary>
	/// Uses the same pattern as sfxOnorOff for the narration sources, so narration can be muted
	/// separately from effects.
	/// </summary>
	public void narrationOnorOff(bool Off)
	{
		if(Application.loadedLevel == 1)
		{
			if(Off)
			{
				diary.GetComponent<AudioSource>().mute = true;
				tablet.GetComponent<AudioSource>().mute = true;
				binoculars.GetComponent<AudioSource>().mute = true;
				nozzle.GetComponent<AudioSource>().mute = true;
				studentnote.GetComponent<AudioSource>().mute = true;
			}
			else
			{
				diary.GetComponent<AudioSource>().mute = false;
				tablet.GetComponent<AudioSource>().mute = false;
				binoculars.GetComponent<AudioSource>().mute = false;
				nozzle.GetComponent<AudioSource>().mute = false;
				studentnote.GetComponent<AudioSource>().mute = false;
			}
		}
	}
	
	/// <summary>
	/// Names the raycast most recently disabled when an overlay opened, and DelayRayCast re-enables
	/// only that one. If several were enabled, the later if blocks overwrite the name, so Module4RC
	/// wins over Module1RC.
	/// </summary>
	public static string whichRC; //which ray cast is being used?
	
	//Button
	public GameObject BackToGame;
	CursorMode mode = CursorMode.Auto;
	public Texture2D button;
	
	//Hints
	public GameObject hints; // Script for HintList
	/// <summary>
	/// Start reads this platform name from PlayerPrefs, and WaitTillLoad reads it again a frame
	/// later.
	/// </summary>
	string savedPlatform;
	
	//To make sure the items get destroyed only once
	public static bool matchboxDone; // Item added to the journal
	/// <summary>
	/// Start sets each Done flag when that item's saved key exists, while also hiding the item's
	/// renderer and re-adding it to the journal. Each Clicked flag is restored from its own key.
	/// </summary>
	public static bool matchboxClicked; //Item clicked 
	public static bool keyDone; // until its destroyed
	public static bool keyClicked;
	public static bool arrowDone;
	public static bool arrowClicked;
	public GameObject matchbox;
	public GameObject key;
	public GameObject arrow;
	
	public ParticleSystem fireMod2;
	public ParticleSystem smokeMod2;
	
	public GameObject guibutterfly;
	public GameObject laptopPW;
	
	//Question Count
	public GameObject questioncount;
	
	//RATS
	public Rat rat1;
	public Rat rat2;
	
	//SPIDERS
	public Spider Spider1;
	public Spider Spider2;
	
	//BAT
	public Bat bat;
	
	//JournalInstructions
	public GameObject JournalInstructions;
	
	/// <summary>
	/// Start restores this score from the TotalPoints, AnsweredQuestions and CorrectQuestions keys.
	/// </summary>
	public Score myscore = new Score();
	
	//Buzzing
	public StartBuzzing startbuzzing;
	
	//sfx
	public GameObject platformMod1;
	public GameObject platformMod2;
	public GameObject platformMod3;
	public GameObject platformMod4;
	public GameObject platformHomebase;
	public GameObject qanda;

	//narration
	public GameObject tablet;
	public GameObject binoculars;
	public GameObject nozzle;
	public GameObject studentnote;
	
	//door
	public GameObject door1;
	public GameObject door2;
	
	/// <summary>
	/// Order matters here: cameras and GUI scripts are disabled and components cached before the
	/// saved-state block runs, because that block calls into Music, HintList and the raycasts.
	/// </summary>
	void Start() 
	{
		// Sets the Question text's material color to opaque RGB 255, 211, 0.
		Question.material.color = new Color32(255, 211, 0, 255);
		
		// Each overlay camera starts disabled, so the main camera is the only view at launch.
		// GameObject.Find only finds active objects with these exact names; if one is missing, the
		// following GetComponent call throws a NullReferenceException.
		qandaCamera = GameObject.Find("QandACamera");
		QandA = qandaCamera.GetComponent<Camera>();
		QandA.enabled = false;
		
		Journalcamera = GameObject.Find("JournalCamera");
		journalcamera = Journalcamera.GetComponent<Camera>();
		journalcamera.enabled = false;
		
		Plantcamera = GameObject.Find("BuildPlantCamera");
		plantcamera = Plantcamera.GetComponent<Camera>();
		plantcamera.enabled = false;
		
		PlantTossingCamera = GameObject.Find("PTCamera");
		plantTossingcamera = PlantTossingCamera.GetComponent<Camera>();
		plantTossingcamera.enabled = false;
		
		plantparts = GameObject.Find("PartSize");
		garden = GameObject.Find("GUIManageGarden");
		finishbuild = GameObject.Find("DoneBuilding");
		
		// The plant-building GUI scripts start off. In build mode, Update's journal toggle also
		// switches them off and on.
		garden.GetComponent<Garden>().enabled = false;
		plantparts.GetComponent<HSlider>().enabled = false;
		plantparts.GetComponent<SkeletonHSlider>().enabled = false;
		
		finishbuild.GetComponent<GUIFinishedPlant>().enabled = false;

		// The hint camera starts hidden and is shown only by the H key handling in Update.
		HintCamera.camera.enabled = false;
		
		cam = GameObject.Find("MainCamera");
		camMain = cam.GetComponent<MouseLook>();
		camMainCamera = cam.GetComponent<Camera>();
		camMainCamera.enabled = true;
		
		Player = GameObject.Find("FirstPersonController");
		motor = Player.GetComponent<CharacterMotor>();
		look = Player.GetComponent<MouseLook>();
		
		HomeBaseRC = cam.GetComponent<HomeBaseRaycast>();
		Module1RC = cam.GetComponent<Mod1Raycast>();
		Module2RC = cam.GetComponent<Mod2Raycast>();
		Module3RC = cam.GetComponent<Mod3Raycast>();
		Module4RC = cam.GetComponent<Mod4Raycast>();
		
		// The plant-tossing island and its containers are hidden at launch.
		PTGameIsland.SetActive(false);
		PTGameContainers.SetActive(false);
		
		PWCamera.camera.enabled = false;
		
		// The menu starts closed, and the BackToGame SpeedControl is disabled until an Escape
		// branch enables it.
		MenuCamera.camera.enabled = false;
		menuOn = false;
		BackToGame.GetComponent<SpeedControl>().enabled = false;
		
		// Applies the music and invert-Y choices kept in static fields of OpeningSceneSetup.
		musicOnorOff(OpeningSceneSetup.MusicOff);
		invertYOnorOff(OpeningSceneSetup.YOn);
		
		guibutterfly.GetComponent<flap>().enabled = false;
		
		// The saved Platform key chooses which room to rebuild. For "PlatformMod2": roommod2 on
		// and the other module rooms off, HomeBaseRaycast gets GameResumed and is disabled,
		// Mod2Raycast is enabled, module music starts, hints load a frame later, homebaseroom2
		// hides after 3 seconds, the fire replays if Firetriggered exists, and the spiders start.
		// A value matching no branch leaves the scene as set up above.
		if(PlayerPrefs.HasKey("Platform"))
		{
			savedPlatform = PlayerPrefs.GetString("Platform");
			
			if(savedPlatform == "PlatformMod1")
			{
				roommod1.SetActive(true);
				roommod2.SetActive(false);
				roommod3.SetActive(false);
				roommod4.SetActive(false);
				
				// Passes the saved platform name to HomeBaseRaycast through SendMessage, then
				// leaves Mod1Raycast as the enabled raycast in its place.
				GameObject.Find("MainCamera").GetComponent<HomeBaseRaycast>().SendMessage("GameResumed", savedPlatform);
				GameObject.Find("MainCamera").GetComponent<HomeBaseRaycast>().enabled = false;
				GameObject.Find("MainCamera").GetComponent<Mod1Raycast>().enabled = true;
				
				homebaseroom1.SetActive(false);
				homebaseroom2.SetActive(true);
				homebaseroom3.SetActive(false);
				
				// The Music component picks its track from the platform name.
				music.GetComponent<Music>().NewMusic(savedPlatform);
				
				// WaitTillLoad loads this platform's hints from savedPlatform a frame later, and
				// WaitTillLoad3 hides homebaseroom2 after 3 seconds.
				StartCoroutine("WaitTillLoad");
				StartCoroutine("WaitTillLoad3", 3);
				// teleport.currentPlatform is a static field; Update checks it for "PlatformMod3"
				// when the journal closes.
				teleport.currentPlatform = savedPlatform;
				questioncount.SetActive(true);
				
				// Each module branch starts its own creatures through string-named coroutines on
				// their components: rats here, spiders for Mod2, the bat for Mod3 and the buzzing
				// for Mod4.
				rat1.StartCoroutine("StartRat");
				rat2.StartCoroutine("StartRat");
			}
			else if(savedPlatform == "PlatformMod2")
			{
				roommod1.SetActive(false);
				roommod2.SetActive(true);
				roommod3.SetActive(false);
				roommod4.SetActive(false);
				
				GameObject.Find("MainCamera").GetComponent<HomeBaseRaycast>().SendMessage("GameResumed", savedPlatform);
				GameObject.Find("MainCamera").GetComponent<HomeBaseRaycast>().enabled = false;
				GameObject.Find("MainCamera").GetComponent<Mod2Raycast>().enabled = true;
				
				homebaseroom1.SetActive(false);
				homebaseroom2.SetActive(true);
				homebaseroom3.SetActive(false);
				
				music.GetComponent<Music>().NewMusic(savedPlatform);
				StartCoroutine("WaitTillLoad");
				StartCoroutine("WaitTillLoad3", 3);
				teleport.currentPlatform = savedPlatform;
				
				// The fire and smoke replay only if the fire was triggered in a saved session.
				if(PlayerPrefs.HasKey("Firetriggered"))
				{
					fireMod2.Play();
					smokeMod2.Play();
				}
				questioncount.SetActive(true);
				
				Spider1.StartCoroutine("StartSpider");
				Spider2.StartCoroutine("StartSpider");
			}
			else if(savedPlatform == "PlatformMod3")
			{
				roommod1.SetActive(false);
				roommod2.SetActive(false);
				roommod3.SetActive(true);
				roommod4.SetActive(false);
				
				GameObject.Find("MainCamera").GetComponent<HomeBaseRaycast>().SendMessage("GameResumed", savedPlatform);
				GameObject.Find("MainCamera").GetComponent<HomeBaseRaycast>().enabled = false;
				GameObject.Find("MainCamera").GetComponent<Mod3Raycast>().enabled = true;
				
				homebaseroom1.SetActive(false);
				homebaseroom2.SetActive(true);
				homebaseroom3.SetActive(false);
				
				music.GetComponent<Music>().NewMusic(savedPlatform);
				StartCoroutine("WaitTillLoad");
				StartCoroutine("WaitTillLoad3", 3);
				teleport.currentPlatform = savedPlatform;
				
				questioncount.SetActive(true);
				
				bat.StartCoroutine("StartBat");
			}
			else if(savedPlatform == "PlatformMod4")
			{
				roommod1.SetActive(false);
				roommod2.SetActive(false);
				roommod3.SetActive(false);
				roommod4.SetActive(true);
				
				GameObject.Find("MainCamera").GetComponent<HomeBaseRaycast>().SendMessage("GameResumed", savedPlatform);
				GameObject.Find("MainCamera").GetComponent<HomeBaseRaycast>().enabled = false;
				GameObject.Find("MainCamera").GetComponent<Mod4Raycast>().enabled = true;
				
				homebaseroom1.SetActive(false);
				homebaseroom2.SetActive(true);
				homebaseroom3.SetActive(false);
				
				music.GetComponent<Music>().NewMusic(savedPlatform);
				StartCoroutine("WaitTillLoad");
				StartCoroutine("WaitTillLoad3", 3);
				teleport.currentPlatform = savedPlatform;
				
				questioncount.SetActive(true);
				
				startbuzzing.StartCoroutine("Buzz");
				
			}
			else if(savedPlatform == "PlatformHome")
			{
				// The home platform shows all three home-base rooms and no module room, and hides
				// the question counter. No raycast swap or hint loading happens here.
				homebaseroom1.SetActive(true);
				homebaseroom2.SetActive(true);
				homebaseroom3.SetActive(true);
				
				roommod1.SetActive(false);
				roommod2.SetActive(false);
				roommod3.SetActive(false);
				roommod4.SetActive(false);
				
				music.GetComponent<Music>().NewMusic(savedPlatform);
				
				teleport.currentPlatform = savedPlatform;
				questioncount.SetActive(false);
			}
		}
		else if(PlayerPrefs.HasKey("InSolarium"))
		{
			// With no saved platform, the InSolarium key only selects the Solarium music.
			music.GetComponent<Music>().NewMusic("Solarium");
		}
		
		// The player's pose is restored from six separate floats, but only PlayerX is checked.
		// PlayerPrefs.GetFloat returns 0 for any key that is missing.
		if(PlayerPrefs.HasKey("PlayerX"))
		{
			Player.transform.position = new Vector3(PlayerPrefs.GetFloat("PlayerX"), PlayerPrefs.GetFloat("PlayerY"), PlayerPrefs.GetFloat("PlayerZ"));
			Player.transform.rotation = Quaternion.Euler(PlayerPrefs.GetFloat("PlayerRX"), PlayerPrefs.GetFloat("PlayerRY"), PlayerPrefs.GetFloat("PlayerRZ"));
		}
		
		// These keys only need to exist; their stored values are never read. Each one sets a
		// static flag on a module raycast.
		if(PlayerPrefs.HasKey("Firetriggered"))
		{
			Mod2Raycast.firetriggered = true;
		}
		
		if(PlayerPrefs.HasKey("Chesttriggered"))
		{
			Mod1Raycast.chesttriggered = true;
		}
		
		if(PlayerPrefs.HasKey("Arrowtriggered"))
		{
			Mod3Raycast.arrowtriggered = true;
		}
		
		// For each collected item, the world object is hidden by disabling its renderer, not
		// destroyed. Its Done flag is set, and WaitTillLoad2 re-adds it to the journal on the next
		// frame.
		if(PlayerPrefs.HasKey("matches"))
		{
			StartCoroutine("WaitTillLoad2", "matches");
			matchbox.renderer.enabled = false;
			matchboxDone = true;
		}
		
		if(PlayerPrefs.HasKey("matchboxClicked"))
		{
			matchboxClicked = true;
		}
		
		if(PlayerPrefs.HasKey("key"))
		{
			StartCoroutine("WaitTillLoad2", "key");
			key.renderer.enabled = false;
			keyDone = true;
		}
		
		if(PlayerPrefs.HasKey("keyClicked"))
		{
			keyClicked = true;
		}
		
		if(PlayerPrefs.HasKey("arrowClicked"))
		{
			arrowClicked = true;
		}
		
		if(PlayerPrefs.HasKey("arrowhead"))
		{
			StartCoroutine("WaitTillLoad2", "arrowhead");
			arrow.renderer.enabled = false;
			arrowDone = true;
		}
		
		// The lab password only has its journal entry restored; no world object is hidden.
		if(PlayerPrefs.HasKey("PWAdded"))
		{
			StartCoroutine("WaitTillLoad2", "LabPassword");
		}
		
		// Only the exact string "true" triggers the rebuild, which WaitforPlatform runs after
		// about 0.2 seconds.
		if(PlayerPrefs.HasKey("Finishedfocus"))
		{
			string FinishedFocus = PlayerPrefs.GetString("Finishedfocus");
			
			if(FinishedFocus == "true")
			{
				StartCoroutine("WaitforPlatform", 0.2);
			}
		}
		
		// The score is zeroed, then its three counters are overwritten from PlayerPrefs.
		if(PlayerPrefs.HasKey("TotalPoints"))
		{
			myscore.SetToZero();
			GameObject points = GameObject.Find("GUIScore");
			
			myscore.TotalPoints = PlayerPrefs.GetInt("TotalPoints");
			myscore.AnsweredQuestions = PlayerPrefs.GetInt("AnsweredQuestions");
			myscore.CorrectQuestions = PlayerPrefs.GetInt("CorrectQuestions");
			
			// The on-screen GUIScore text shows AvailablePoints, a separately saved value, not
			// TotalPoints.
			points.GetComponent<GUIText>().text = (PlayerPrefs.GetInt("AvailablePoints")).ToString();
		}
	}
	
	/// <summary>
	/// After the delay, calls BuildPlant on the platform's BuildTrigger and only then sets the
	/// static FinishedFocus flag.
	/// </summary>
	IEnumerator WaitforPlatform(float seconds)
	{
		yield return new WaitForSeconds (seconds);
		
		buildplantplatform.GetComponent<BuildTrigger>().BuildPlant();
		BuildTrigger.FinishedFocus = true;
		
	}
	
	/// <summary>
	/// Yielding a bool does not make Unity wait on a condition; the coroutine just resumes on the
	/// next frame. It then calls the AddToJournal method that matches the name passed in, and a
	/// name matching none of the four does nothing.
	/// </summary>
	IEnumerator WaitTillLoad2(string whichObject)
	{	
		yield return !Application.isLoadingLevel;
		
		if(whichObject == "matches")
		{
			matchbox.GetComponent<AddToJournal>().AddMatchesToJournal();
		}
		
		if(whichObject == "LabPassword")
		{
			laptopPW.GetComponent<AddToJournal>().AddLaptopToJournal();
		}
		
		if(whichObject == "key")
		{
			key.GetComponent<AddToJournal>().AddKeyToJournal();
		}
		
		if(whichObject == "arrowhead")
		{
			arrow.GetComponent<AddToJournal>().AddArrowheadToJournal();
		}
	}
	
	IEnumerator WaitTillLoad()
	{	
		// Waits one frame, not until loading ends. It reads the shared field savedPlatform, so the
		// saved platform name must still be in it when this resumes.
		yield return !Application.isLoadingLevel;
		hints.GetComponent<HintList>().GetHints(savedPlatform);
	}
	/// <summary>
	/// Waits the given seconds, then hides the home-base room that every module restore left
	/// active.
	/// </summary>
	IEnumerator WaitTillLoad3(int seconds)
	{
		yield return new WaitForSeconds (seconds); //let game fade in
		homebaseroom2.SetActive(false);
	}
	/// <summary>
	/// The branches form one if/else chain, so their order sets priority. For example, while the
	/// Q&amp;A camera is enabled, Escape and H are handled there and no later branch runs that
	/// frame. The final else locks the cursor whenever nothing else matched.
	/// </summary>
	void Update() 
	{	
		
		// In Q&A mode, H only toggles the hint camera. The cursor is locked every frame while
		// hints show and unlocked otherwise.
		if(QandA.enabled)
		{
			// exited out of game -> bring up menu
			if(Input.GetKeyDown(KeyCode.Escape))
			{	
				// Escape swaps the Q&A camera for the menu camera, enables SpeedControl on
				// BackToGame with the button texture, and hides any open hint camera.
				QandA.enabled = false;
				MenuCamera.camera.enabled  = true;
				menuOn = true;
				BackToGame.GetComponent<SpeedControl>().enabled = true;
				BackToGame.GetComponent<GUITexture>().texture = button;
				
				if(HintCamera.camera.enabled)
				{	
					HintCamera.camera.enabled = false;
				}
			}
			
			//turning hints on and off
			if(Input.GetKeyDown("h"))
			{
				if(!HintsOn)
				{
					HintCamera.camera.enabled = true;
					HintsOn = true;
				}
				else if(HintsOn)
				{
					HintCamera.camera.enabled = false;
					HintsOn = false;
				}
			}
			
			if(HintsOn)
			{
				Screen.lockCursor = true;
			}
			else
			{
				Screen.lockCursor = false;
			}
		}
		else if(BuildTrigger.InPlace)
		{
			// In build mode the cursor stays unlocked every frame. Escape turns off the plant
			// camera, every build GUI script and RotatePlant, and closes the journal before
			// showing the menu.
			Screen.lockCursor = false;
			//exited out of game -> bring up menu, and stop building plants
			if(Input.GetKeyDown(KeyCode.Escape))
			{	
				plantcamera.camera.enabled = false;
				plantparts.GetComponent<HSlider>().enabled = false;
				plantparts.GetComponent<SkeletonHSlider>().enabled = false;
				garden.GetComponent<Garden>().enabled = false;
				finishbuild.GetComponent<GUIFinishedPlant>().enabled = false;
				MenuCamera.camera.enabled  = true;
				menuOn = true;
				BackToGame.GetComponent<SpeedControl>().enabled = true;
				BackToGame.GetComponent<GUITexture>().texture = button;
				rotateplant.GetComponent<RotatePlant>().enabled = false;
				
				if(JournalOn)
				{
					journalcamera.enabled = false;
					JournalOn = false;
				}
			}
			// bring up journal inventory
			if(Input.GetKeyDown("i"))
			{
				// Opening the journal here disables the six build GUI scripts, and closing it
				// re-enables the same six and clears the journal instructions text.
				if(!JournalOn)
				{
					journalcamera.camera.enabled = true;
					JournalOn = true;
					
					plantparts.GetComponent<HSlider>().enabled = false;
					plantparts.GetComponent<SkeletonHSlider>().enabled = false;
					garden.GetComponent<Garden>().enabled = false;
					finishbuild.GetComponent<GUIFinishedPlant>().enabled = false;
					plantparts.GetComponent<ManageSkelGUI>().enabled = false;
					plantparts.GetComponent<AlternateGUI>().enabled = false;
					
				}
				else if(JournalOn)
				{
					journalcamera.camera.enabled = false;
					JournalOn = false;
					
					plantparts.GetComponent<HSlider>().enabled = true;
					plantparts.GetComponent<SkeletonHSlider>().enabled = true;
					garden.GetComponent<Garden>().enabled = true;
					finishbuild.GetComponent<GUIFinishedPlant>().enabled = true;
					JournalInstructions.GetComponent<GUIText>().text = string.Empty;
					plantparts.GetComponent<ManageSkelGUI>().enabled = true;
					plantparts.GetComponent<AlternateGUI>().enabled = true;
				}
			}
			// H is refused in build mode. A warning prefab is loaded from Resources, its text is
			// set, and it is scheduled for destruction after 3 seconds; PressedH blocks another
			// warning until then.
			if(Input.GetKeyDown("h") && !PressedH)
			{
				go = Instantiate(Resources.Load("GUIWarning")) as GameObject; 
			
				go.transform.Find("WarningText").GetComponent<GUIText>().pixelOffset = new Vector2(-190, 0);
				go.transform.Find("WarningText").GetComponent<GUIText>().text = "Hints are only available when you're exploring a destination";
				
				StartCoroutine("DestroyWarning", 3);
				PressedH = true;
				
				// The warning's root and both named children go on layer 12 while the journal
				// camera is up, and on layer 0 otherwise.
				if(journalcamera.camera.enabled)
				{	
					go.layer = (12);
					go.transform.Find("WarningText").gameObject.layer = 12;
					go.transform.Find("WarningBG").gameObject.layer = 12;
				}
				else
				{	
					go.layer = (0);
					go.transform.Find("WarningText").gameObject.layer = 0;
					go.transform.Find("WarningBG").gameObject.layer = 0;
				}
			}
		}
		else if(Input.GetKeyDown("h") & !MenuCamera.camera.enabled)
		{
			// This branch handles H outside Q&A and build mode, ignored while the menu camera is
			// on. With a map open nothing happens. With no module room active, or while the
			// tossing camera is on, a warning appears instead of hints.
			if(MapsOn)
			{
				return;
			}
			else if((!roommod1.activeSelf && !roommod2.activeSelf && !roommod3.activeSelf && !roommod4.activeSelf) || plantTossingcamera.enabled)
			{		
				if(!PressedH)
				{
					go = Instantiate(Resources.Load("GUIWarning")) as GameObject; 
					
					go.transform.Find("WarningText").GetComponent<GUIText>().pixelOffset = new Vector2(-190, 0);
					go.transform.Find("WarningText").GetComponent<GUIText>().text = "Hints are only available when you're exploring a destination";
					
					StartCoroutine("DestroyWarning", 3);
					PressedH = true;
					
					// The warning's layer follows the first enabled camera in this order: journal
					// (12), plant tossing (13), password (14), otherwise 0.
					if(journalcamera.camera.enabled)
					{	
						go.layer = (12);
						go.transform.Find("WarningText").gameObject.layer = 12;
						go.transform.Find("WarningBG").gameObject.layer = 12;
					}
					else if(plantTossingcamera.camera.enabled)
					{	
						go.layer = (13);
						go.transform.Find("WarningText").gameObject.layer = 13;
						go.transform.Find("WarningBG").gameObject.layer = 13;
					}
					else if(PWCamera.camera.enabled)
					{	
						go.layer = (14);
						go.transform.Find("WarningText").gameObject.layer = 14;
						go.transform.Find("WarningBG").gameObject.layer = 14;
					}
					else
					{	
						go.layer = (0);
						go.transform.Find("WarningText").gameObject.layer = 0;
						go.transform.Find("WarningBG").gameObject.layer = 0;
					}	
				}
			}
			else if(!HintsOn)
			{
				// Opening hints freezes the player, hides the magnifier and locks the cursor. It
				// then records in whichRC whichever module raycast is on, disables it and clears
				// that module's Q&A zone flag.
				HintCamera.camera.enabled = true;
				magnifier.guiTexture.enabled = false;
				look.enabled = false;
				motor.enabled = false;
				camMain.enabled = false;
				Screen.lockCursor = true;
				HintsOn = true;
				
				if(Module1RC.enabled)
				{
					whichRC = "Module1RC";
					Module1RC.enabled = false;
					Mod1QandAScript.inzoneMod1 = false;
				}
				if(Module2RC.enabled)
				{
					Module2RC.enabled = false;
					whichRC = "Module2RC";
					Mod2QandAScript.inzoneMod2 = false;
				}
				if(Module3RC.enabled)
				{
					Module3RC.enabled = false;
					whichRC = "Module3RC";
					Mod3QandAScript.inzoneMod3 = false;
				}
				if(Module4RC.enabled)
				{
					Module4RC.enabled = false;
					whichRC = "Module4RC";
					Mod4QandAScript.inzoneMod4 = false;
				}
			}
			else if(HintsOn)
			{
				HintCamera.camera.enabled = false;
				HintsOn = false;
				
				// Closing hints restores movement and, after 0.1 s through DelayRayCast, the
				// recorded raycast, but only when the journal is not open. With the journal open,
				// the player stays frozen.
				if(!journalcamera.enabled)
				{	
					magnifier.guiTexture.enabled = true;
					look.enabled = true;
					motor.enabled = true;
					camMain.enabled = true;
					
					StartCoroutine("DelayRayCast", 0.1f);
				}
			}
		}
		//if in password camera
		else if (PWCamera.camera.enabled)
		{
			// In password mode, the player is frozen and the cursor freed every frame, and PWOn is
			// set.
			PWOn = true;
			look.enabled = false;
			motor.enabled = false;
			magnifier.guiTexture.enabled = false;
			camMain.enabled = false;
			Screen.lockCursor = false;
			
			// Escape disables PasswordEnter and the password camera and opens the menu. The freeze
			// lines repeat the per-frame ones above.
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				passwordEnter.GetComponent<PasswordEnter>().enabled = false;
				PWCamera.camera.enabled = false;
				look.enabled = false;
				motor.enabled = false;
				magnifier.guiTexture.enabled = false;
				camMain.enabled = false;
				Screen.lockCursor = false;
				
				MenuCamera.camera.enabled = true;
				menuOn = true;
				BackToGame.GetComponent<SpeedControl>().enabled = true;
				BackToGame.GetComponent<GUITexture>().texture = button;
			}
			// The journal toggles over the password screen, pausing PasswordEnter while it is open
			// and resuming it on close.
			if(Input.GetKeyDown("i"))
			{
				if(!JournalOn)
				{
					journalcamera.camera.enabled = true;
					passwordEnter.GetComponent<PasswordEnter>().enabled = false;
					JournalOn = true;
				}
				else if(JournalOn)
				{
					journalcamera.camera.enabled = false;
					passwordEnter.GetComponent<PasswordEnter>().enabled = true;
					JournalOn = false;
					JournalInstructions.GetComponent<GUIText>().text = string.Empty;
				}
			}
		}
		else if(Input.GetKeyDown("i") & !MenuCamera.camera.enabled)
		{
			if(MapsOn)
			{
				return;
			}
			
			// Opening the journal swaps the main camera for the journal camera and stops mouse
			// look. It then records and disables whichever raycast is on and clears that module's
			// zone flag. Example: in Mod3 with Module3RC on, whichRC becomes "Module3RC" and
			// inzoneMod3 becomes false.
			if(!JournalOn)
			{
				journalcamera.camera.enabled = true;
				camMain.enabled = false;
				camMainCamera.enabled = false;
				JournalOn = true;
				
				if(HintCamera.camera.enabled)
				{
					// Depth 3 draws the journal over the hint camera. The branch that closes the
					// journal resets it to 1.
					journalcamera.depth = 3;
				}
				
				if(HomeBaseRC.enabled)
				{
					whichRC = "HomeBaseRC";
					HomeBaseRC.enabled = false;
				}
				if(Module1RC.enabled)
				{
					whichRC = "Module1RC";
					Module1RC.enabled = false;
					Mod1QandAScript.inzoneMod1 = false;
				}
				if(Module2RC.enabled)
				{
					Module2RC.enabled = false;
					whichRC = "Module2RC";
					Mod2QandAScript.inzoneMod2 = false;
				}
				if(Module3RC.enabled)
				{
					Module3RC.enabled = false;
					whichRC = "Module3RC";
					Mod3QandAScript.inzoneMod3 = false;
				}
				if(Module4RC.enabled)
				{
					Module4RC.enabled = false;
					whichRC = "Module4RC";
					Mod4QandAScript.inzoneMod4 = false;
				}
			}
			else if(JournalOn)
			{
				// On close, the main view returns with mouse look and the magnifier only when
				// neither the tossing nor the hint camera is on. Over hints, the main camera draws
				// again but mouse look stays off.
				journalcamera.camera.enabled = false;
				JournalInstructions.GetComponent<GUIText>().text = string.Empty;
				
				if(!plantTossingcamera.enabled & !HintCamera.camera.enabled)
				{
					camMain.enabled = true;
					camMainCamera.enabled = true;
					magnifier.guiTexture.enabled = true;
				}
				else if (HintCamera.camera.enabled)
				{
					camMain.enabled = false;
					camMainCamera.enabled = true;
				}
				JournalOn = false;
				journalcamera.depth = 1;
				
				// The recorded raycast comes back after 0.1 s only if hints are not showing;
				// otherwise the hint-close path in the H branch restores it.
				if(!HintCamera.camera.enabled)
				{	
					StartCoroutine("DelayRayCast", 0.1f);
				}
				
				// On PlatformMod3, the lantern camera's depth is set back to 0 when the journal
				// closes.
				if(teleport.currentPlatform == "PlatformMod3")
				{
					lanterncamera.camera.depth = 0;
				}
			}
		}
			//if in journal and esc key is pressed 
		else if(journalcamera.camera.enabled)
		{
			Screen.lockCursor = false;
			
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				journalcamera.camera.enabled = false;
				MenuCamera.camera.enabled = true;
				menuOn = true;
				BackToGame.GetComponent<SpeedControl>().enabled = true;
				BackToGame.GetComponent<GUITexture>().texture = button;
				
				if(HintCamera.camera.enabled)
				{
					HintCamera.camera.enabled = false;
				}
			}
		}
		//if main menu up
		else if(MenuCamera.camera.enabled)
		{			
			// While the menu camera is on, this branch only frees the cursor each frame.
			Screen.lockCursor = false;
		}
		else if(plantTossingcamera.enabled == true && !StartGame.TossingGameStarted)
		{			
			// Before the tossing game starts the cursor stays free, and once
			// StartGame.TossingGameStarted is true the next branch locks it. In both cases Escape
			// freezes the player, disables the Shooter on FireLocation2 and shows the menu.
			Screen.lockCursor = false;
			
			if(Input.GetKeyDown(KeyCode.Escape))
			{	
				look.enabled = false;
				motor.enabled = false;
				magnifier.guiTexture.enabled = false;
				camMain.enabled = false;
				MenuCamera.camera.enabled  = true;
				menuOn = true;
				GameObject.Find("FireLocation2").GetComponent<Shooter>().enabled = false;	
				BackToGame.GetComponent<SpeedControl>().enabled = true;
				BackToGame.GetComponent<GUITexture>().texture = button;
			}
		}
		else if(plantTossingcamera.enabled == true && StartGame.TossingGameStarted == true)
		{	
			Screen.lockCursor = true;
			
			if(Input.GetKeyDown(KeyCode.Escape))
			{	
				look.enabled = false;
				motor.enabled = false;
				magnifier.guiTexture.enabled = false;
				camMain.enabled = false;
				Screen.lockCursor = false;
				
				MenuCamera.camera.enabled  = true;
				menuOn = true;
				GameObject.Find("FireLocation2").GetComponent<Shooter>().enabled = false;	
				BackToGame.GetComponent<SpeedControl>().enabled = true;
				BackToGame.GetComponent<GUITexture>().texture = button;
			}
		}
		else if(camMainCamera.enabled == true & Input.GetKeyDown(KeyCode.Escape))
		{	
			// Escape during plain exploration freezes the player, shows the menu and closes hints
			// and the map. It records in whichRC whichever raycast was on, HomeBaseRC included,
			// before disabling it.
			look.enabled = false;
			motor.enabled = false;
			magnifier.guiTexture.enabled = false;
			camMain.enabled = false;
			Screen.lockCursor = false;
			
			MenuCamera.camera.enabled = true;
			
			BackToGame.GetComponent<SpeedControl>().enabled = true;
			BackToGame.GetComponent<GUITexture>().texture = button;
			
			PWOn = false;
			
			if(HintCamera.camera.enabled)
			{
				HintCamera.camera.enabled = false;
			}
			
			if(MapsOn)
			{
				this.gameObject.GetComponent<Maps>().enabled = false;
			}
			
			if(HomeBaseRC.enabled)
			{
				whichRC = "HomeBaseRC";
				HomeBaseRC.enabled = false;
			}
			if(Module1RC.enabled)
			{
				whichRC = "Module1RC";
				Module1RC.enabled = false;
				Mod1QandAScript.inzoneMod1 = false;
			}
			if(Module2RC.enabled)
			{
				Module2RC.enabled = false;
				whichRC = "Module2RC";
				Mod2QandAScript.inzoneMod2 = false;
			}
			if(Module3RC.enabled)
			{
				Module3RC.enabled = false;
				whichRC = "Module3RC";
				Mod3QandAScript.inzoneMod3 = false;
			}
			if(Module4RC.enabled)
			{
				Module4RC.enabled = false;
				whichRC = "Module4RC";
				Mod4QandAScript.inzoneMod4 = false;
			}
			
		}
		else if(Input.GetKeyDown("m")) //M for maps
		{
			// Pressing M with no module room active shows the maps warning, reusing PressedH and
			// DestroyWarning, and leaves the warning on the prefab's own layer.
			if(!roommod1.activeSelf && !roommod2.activeSelf && !roommod3.activeSelf && !roommod4.activeSelf )
			{
				if(!PressedH)
				{
					go = Instantiate(Resources.Load("GUIWarning")) as GameObject; 
			
					go.transform.Find("WarningText").GetComponent<GUIText>().pixelOffset = new Vector2(-190, 0);
					go.transform.Find("WarningText").GetComponent<GUIText>().text = "Maps are only available when you're exploring a destination";
					
					StartCoroutine("DestroyWarning", 3);
					PressedH = true;
				}
			}
			else if(roommod1.activeSelf || roommod2.activeSelf || roommod3.activeSelf || roommod4.activeSelf)
			{
				// M toggles the Maps component, and freezes or restores look, motor and mouse look
				// along with it.
				if(MapsOn)
				{
					MapsOn = false;
					this.gameObject.GetComponent<Maps>().enabled = false;
					look.enabled = true;
					motor.enabled = true;
					camMain.enabled = true;
				}
				else if(!MapsOn)
				{
					this.gameObject.GetComponent<Maps>().enabled = true;
					MapsOn = true;
					look.enabled = false;
					motor.enabled = false;
					camMain.enabled = false;
					
					// Opening the map picks the first active module room in order 1 to 4 and
					// passes "Mod1" through "Mod4" to WhichMap.
					if(roommod1.activeSelf)
					{
						gameObject.GetComponent<Maps>().WhichMap("Mod1");
					}
					else if(roommod2.activeSelf)
					{
						gameObject.GetComponent<Maps>().WhichMap("Mod2");
					}
					else if(roommod3.activeSelf)
					{
						gameObject.GetComponent<Maps>().WhichMap("Mod3");
					}
					else if(roommod4.activeSelf)
					{
						gameObject.GetComponent<Maps>().WhichMap("Mod4");
					}
				}
			}
		}
		else
		{
			// With no overlay open and no handled key this frame, the cursor is locked for
			// first-person play.
			Screen.lockCursor = true;
		}
		
	}
	
	/// <summary>
	/// Re-enables only the raycast named by whichRC once the delay ends. whichRC is never cleared,
	/// so a later call re-enables the same raycast unless an overlay has recorded another.
	/// </summary>
	IEnumerator DelayRayCast(float seconds)
	{
		yield return new WaitForSeconds(seconds);
		
		if(whichRC == "HomeBaseRC")
		{
			HomeBaseRC.enabled = true;
		}
		if(whichRC == "Module1RC")
		{
			Module1RC.enabled = true;
		}
		if(whichRC == "Module2RC")
		{
			Module2RC.enabled = true;
		}
		if(whichRC == "Module3RC")
		{
			Module3RC.enabled = true;
		}
		if(whichRC == "Module4RC")
		{
			Module4RC.enabled = true;
		}
		
	}
	
	/// <summary>
	/// Destroys whichever warning go holds when the delay ends, then clears PressedH so H or M can
	/// warn again.
	/// </summary>
	IEnumerator DestroyWarning(float seconds)
	{
		yield return new WaitForSeconds (seconds);
		Destroy(go);
		PressedH = false;
	}
	
	/// <summary>
	/// After the delay, destroys the current warning, freezes the player, frees the cursor and
	/// shows the menu camera.
	/// </summary>
	IEnumerator DestroyPTGameWarning(float seconds)
	{
		yield return new WaitForSeconds (seconds);
		Destroy(go);
		
		look.enabled = false;
		motor.enabled = false;
		magnifier.guiTexture.enabled = false;
		camMain.enabled = false;
		Screen.lockCursor = false;
		
		MenuCamera.camera.enabled = true;		
		
	}
}
