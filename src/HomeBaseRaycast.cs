using UnityEngine;

/// <summary>
/// Home Base's raycaster, on MainCamera as the module raycasters are: the ray picks the teleport
/// destination for the Home Base pad and the items found at Home Base (the matches and the lab
/// password). teleport turns it off in a module and on again at home.
/// </summary>
public class HomeBaseRaycast : MonoBehaviour {

	RaycastHit Hit;
	GameObject magnifier;
	public Texture2D magnifierTexture, arrowTexture;
	public Color32 ReturnColor1, HighlightColor1;
	int layerMask;
	/// <summary>
	/// The Home Base pad; its exit is the destination picked here. Left null, stepping on the pad
	/// only shows teleport's "pick a destination" warning.
	/// </summary>
	public teleport homePad;
	public Transform PlatformMod1, PlatformMod2, PlatformMod3, PlatformMod4;
	/// <summary>
	/// The plant-toss game, entered at the water cannon's nozzle; QuitTossGame undoes the entry.
	/// </summary>
	public GameObject PTCamera, PTGameIsland, PTGameContainers;
	public StudentCard studentcard;
	/// <summary>
	/// The renderer tinted by the last hit, so looking away can give it its colour back.
	/// </summary>
	Renderer highlighted;
	
	void Start () {
		magnifier = GameObject.Find("GUIMagnifier");
		// Layer 9 only, as in the module raycasters.
		layerMask = 1 << 9;
	}
	
	/// <summary>
	/// Sent by General.Start when a saved game resumes on a module platform. It is sent before this
	/// script's Start runs, so it uses only the wired fields. The Home Base pad points at that
	/// module again, as if the player had picked it before teleporting there, so arriving home
	/// later does not bounce the player back or warn for a missing destination.
	/// </summary>
	void GameResumed(string platform) {
		if (platform == "PlatformMod1") {
			homePad.exit = PlatformMod1;
		}
		if (platform == "PlatformMod2") {
			homePad.exit = PlatformMod2;
		}
		if (platform == "PlatformMod3") {
			homePad.exit = PlatformMod3;
		}
		if (platform == "PlatformMod4") {
			homePad.exit = PlatformMod4;
		}
	}
	
	/// <summary>
	/// One ray from this object along its forward axis, 2 units long, as in modules 2 and 3.
	/// </summary>
	void Update () {
		if (Physics.Raycast(transform.position, transform.forward, out Hit, 2, layerMask)) {
			// The four destination buttons at the pad: a click sets the pad's exit.
			if (Hit.collider.gameObject.name == "DestinationMod1") {
				PickDestination(PlatformMod1);
			}
			if (Hit.collider.gameObject.name == "DestinationMod2") {
				PickDestination(PlatformMod2);
			}
			if (Hit.collider.gameObject.name == "DestinationMod3") {
				PickDestination(PlatformMod3);
			}
			if (Hit.collider.gameObject.name == "DestinationMod4") {
				PickDestination(PlatformMod4);
			}
			
			// Once taken, matchboxDone blocks this branch, as keyDone does for the key in module 1.
			// The journal entry comes first, then the flag and the saved "matches" key that
			// General.Start reads back; only the renderer is hidden.
			if (Hit.collider.gameObject.name == "Matchbox" && !General.matchboxDone) {
				Highlight();
				if (Input.GetButtonDown("Fire1")) {
					Hit.collider.GetComponent<AddToJournal>().AddMatchesToJournal();
					General.matchboxDone = true;
					PlayerPrefs.SetString("matches", "done");
					Hit.collider.gameObject.renderer.enabled = false;
				}
			}
			
			// The lab password is read off the laptop, which stays in place; the saved "PWAdded"
			// key marks it taken, so it goes into the journal once.
			if (Hit.collider.gameObject.name == "Laptop" && !PlayerPrefs.HasKey("PWAdded")) {
				Highlight();
				if (Input.GetButtonDown("Fire1")) {
					Hit.collider.GetComponent<AddToJournal>().AddLaptopToJournal();
					PlayerPrefs.SetString("PWAdded", "done");
				}
			}
			
			// The narration props; a click while one is playing is ignored, as for the student
			// note in module 1. The nozzle also takes the player to the water cannon.
			string prop = Hit.collider.gameObject.name;
			if (prop == "Diary" || prop == "Binoculars" || prop == "Nozzle") {
				Highlight();
				if (Input.GetButtonDown("Fire1") && !Hit.collider.audio.isPlaying) {
					Hit.collider.audio.Play();
					studentcard.TurnOnCC();
					if (prop == "Nozzle") {
						EnterTossGame();
					}
				}
			}
		}
		//Reset everything after highlighting
		else {
			magnifier.guiTexture.texture = magnifierTexture;
			if (highlighted != null) {
				highlighted.material.color = ReturnColor1;
				highlighted = null;
			}
		}
	}
	
	/// <summary>
	/// The mirror of QuitTossGame.Quitgame: the toss game's camera and island come on, and the walk,
	/// the look and this raycaster stop until the player quits the game. A game entered again is one
	/// like the first: the quit is undone and the tries start over.
	/// </summary>
	void EnterTossGame() {
		QuitTossGame.quitTossGame = false;
		AllGlobal.ShotsLeft = 4;
		camera.enabled = false;
		PTCamera.camera.enabled = true;
		magnifier.guiTexture.enabled = false;
		GetComponent<MouseLook>().enabled = false;
		GameObject.Find("FirstPersonController").GetComponent<MouseLook>().enabled = false;
		PTGameIsland.SetActive(true);
		PTGameContainers.SetActive(true);
		enabled = false;
	}
	
	void PickDestination(Transform platform) {
		Highlight();
		if (Input.GetButtonDown("Fire1")) {
			homePad.exit = platform;
		}
	}
	
	/// <summary>
	/// The arrow cursor and highlight colour on what the ray rests on.
	/// </summary>
	void Highlight() {
		magnifier.guiTexture.texture = arrowTexture;
		highlighted = Hit.collider.gameObject.renderer;
		highlighted.material.color = HighlightColor1;
	}
}
