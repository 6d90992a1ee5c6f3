using UnityEngine;

/// <summary>
/// One script shared by every opening-menu button; each handler branches on this object's name, so
/// the scene objects must keep these exact names.
/// </summary>
public class OpeningSceneButtons : MonoBehaviour {
	
	private CursorMode mode = CursorMode.Auto;
	public Score myscore = new Score();
		
	public Texture2D hand;
	public Texture2D button;
	public Texture2D buttonhover;
	
	public GameObject NewGameButton;
	public GameObject BackButton;
	public GameObject ResumeButton;
	
	public GameObject optionButton;
	public GameObject exitbutton;
	public GameObject Title;
	
	public GameObject instructions;
	public GameObject soundmenu;
	public GameObject playermenu;
	public GameObject videomenu;
	public GameObject mousemenu;
	public GameObject optionsTitle;
	
	public GameObject quotation;
	public GameObject author;
	
	public GameObject Loading;
	
	private GameObject openingSceneStuff;
	
	private bool warningactive;
	GameObject go;
	
	/// <summary>
	/// The loading label stays hidden until a new game or resume actually starts loading a level.
	/// </summary>
	void Start () {
		Loading.GetComponent<GUIText>().enabled = false;
		
		openingSceneStuff = GameObject.Find("OpeningSceneStuff");
	}

	/// <summary>
	/// Called through SendMessage by the paired button object, so the text and background objects
	/// agree on whether the warning is already showing.
	/// </summary>
	void Receiving (bool OnOff) {
			warningactive = OnOff;
	}
	
	/// <summary>
	/// With a saved game, the first New Game click only shows the warning and relabels the button
	/// OK; the second click, with warningactive set, calls NewGame.
	/// </summary>
	void OnMouseDown (){
		// New Game button
		if (gameObject.name == "GUINewGameBG" || gameObject.name == "GUINewGame"){
			// Single & evaluates both sides; with bools the result is the same as &&.
			if (PlayerPrefs.HasKey("GameStatus") & !warningactive) {
				go = Instantiate(Resources.Load("GUIWarning")) as GameObject;
				go.transform.position = new Vector3(0.5f, 0.4f, 1f);
				go.transform.Find("WarningText").GetComponent<GUIText>().pixelOffset = new Vector2(-180,0);
				go.transform.Find("WarningBG").GetComponent<GUITexture>().pixelInset = new Rect(-200,-80,400,100);
				go.transform.Find("WarningText").GetComponent<GUIText>().text = "Starting a new game will delete the current game! \nIf that's what you want to do, click OK. \nIf not, click Resume.";
				
				if(gameObject.name == "GUINewGameBG"){
					warningactive = true;
					NewGameButton.transform.GetChild(0).GetComponent<GUIText>().text = "     OK";
					// Tell the text child too, so a click on either the text or the background
					// counts as the confirming second click.
					NewGameButton.transform.GetChild(0).SendMessage("Receiving", warningactive);
				}
				if(gameObject.name == "GUINewGame"){
					warningactive = true;
					transform.GetComponent<GUIText>().text = "     OK";
					// The text's parent is the background button, which gets the same flag.
					gameObject.transform.parent.SendMessage("Receiving", warningactive);
				}
			}
			else if (!PlayerPrefs.HasKey("GameStatus") || warningactive) {
					NewGame();
			}
		}
		// Resume Game button
		if (gameObject.name == "GUIResumeGameBG" || gameObject.name == "GUIResumeGame"){
			// The cursor and hover texture are reset first because the scene changes before
			// OnMouseExit would fire.
			OnMouseExit();
			Loading.GetComponent<GUIText>().enabled = true;
			// Resume the game where the player had left it.
			
			// Reset the counter of points that the player has earned in previous sessions 
			// and will earn in subsequent sessions.
			myscore.TotalPoints = 0;
			
			// Scene index 1 is loaded for both resume and new game.
			Application.LoadLevel(1);
		}
		
		// Options button
		if (gameObject.name == "GUIOptionsBG" || gameObject.name == "GUIOptions"){
			OnMouseExit();
			instructions.SetActive(true);
			soundmenu.SetActive(true);
			playermenu.SetActive(true);
			videomenu.SetActive(true);
			mousemenu.SetActive(true);
			optionsTitle.SetActive(true);
			Title.SetActive(false);
			NewGameButton.SetActive(false);
			BackButton.SetActive(true);
			exitbutton.SetActive(false);
			// Resume only shows when a saved game exists; it is never hidden here.
			if (PlayerPrefs.HasKey("GameStatus")) {ResumeButton.SetActive (true);}
			optionButton.SetActive(false);
			quotation.SetActive (false);
			author.SetActive (false);
			// SpeedControl only runs while the options screen is open; Back disables it again.
			openingSceneStuff.GetComponent<SpeedControl>().enabled = true;
		}
		
		// Back button
		if (gameObject.name == "GUIScene1BackBG" || gameObject.name == "GUIScene1Back"){
			OnMouseExit();
			instructions.SetActive(false);			
			soundmenu.SetActive(false);
			playermenu.SetActive(false);
			videomenu.SetActive(false);
			mousemenu.SetActive(false);
			optionsTitle.SetActive(false);
			Title.SetActive(true);
			NewGameButton.SetActive(true);
			BackButton.SetActive(false);
			exitbutton.SetActive(true);
			if (PlayerPrefs.HasKey("GameStatus")) {ResumeButton.SetActive (true);}
			else {ResumeButton.SetActive (false);}
			optionButton.SetActive(true);
			quotation.SetActive (true);
			author.SetActive (true);
			// A new quote is picked each time the menu comes back from options.
			openingSceneStuff.GetComponent<changeQuotation>().ChangeQuote();
			openingSceneStuff.GetComponent<SpeedControl>().enabled = false;
		}
	}
	
	/// <summary>
	/// Each text label also lights its sibling background, found by name, so hovering either part
	/// highlights the whole button.
	/// </summary>
	void OnMouseEnter() {
		if (gameObject.name == "GUINewGameBG") {	
			Cursor.SetCursor(hand, Vector2.zero, mode); 		// changes the mouse cursor to a hand
			guiTexture.texture = buttonhover; 					// shows the a outline as the button changes
		}
		if (gameObject.name == "GUINewGame") {	
			Cursor.SetCursor(hand, Vector2.zero, mode); 		// changes the mouse cursor to a hand
			GameObject.Find("GUINewGameBG").GetComponent<GUITexture>().texture = buttonhover; // shows the a outline as the button changes
		}
		if (gameObject.name == "GUIResumeGameBG") {	
			Cursor.SetCursor(hand, Vector2.zero, mode); 		// changes the mouse cursor to a hand
			guiTexture.texture = buttonhover; 					// shows the a outline as the button changes
		}
		if (gameObject.name == "GUIResumeGame") {	
			Cursor.SetCursor(hand, Vector2.zero, mode); 		// changes the mouse cursor to a hand
			GameObject.Find("GUIResumeGameBG").GetComponent<GUITexture>().texture = buttonhover; // shows the a outline as the button changes
		}
		if (gameObject.name == "GUIOptionsBG") {	
			Cursor.SetCursor(hand, Vector2.zero, mode); 		// changes the mouse cursor to a hand
			guiTexture.texture = buttonhover; 					// shows the a outline as the button changes
		}
		if (gameObject.name == "GUIOptions") {	
			Cursor.SetCursor(hand, Vector2.zero, mode); 		// changes the mouse cursor to a hand
			GameObject.Find("GUIOptionsBG").GetComponent<GUITexture>().texture = buttonhover; // shows the a outline as the button changes
		}
		if (gameObject.name == "GUIScene1BackBG") {	
			Cursor.SetCursor(hand, Vector2.zero, mode); 		// changes the mouse cursor to a hand
			guiTexture.texture = buttonhover; 					// shows the a outline as the button changes
		}
		if (gameObject.name == "GUIScene1Back") {	
			Cursor.SetCursor(hand, Vector2.zero, mode); 		// changes the mouse cursor to a hand
			GameObject.Find("GUIScene1BackBG").GetComponent<GUITexture>().texture = buttonhover; // shows the a outline as the button changes
		}
	}
	
	void OnMouseExit() {
		if (gameObject.name == "GUINewGameBG") {	
			Cursor.SetCursor(null, Vector2.zero, mode); 	// changes the mouse cursor back to an arrow
			guiTexture.texture = button; 					// changes the texture of the button back
		}
		if (gameObject.name == "GUINewGame") {	
			Cursor.SetCursor(null, Vector2.zero, mode); 	// changes the mouse cursor back to an arrow
			GameObject.Find("GUINewGameBG").GetComponent<GUITexture>().texture = button; // changes the texture of button back
		}
		if (gameObject.name == "GUIResumeGameBG") {	
			Cursor.SetCursor(null, Vector2.zero, mode); 	// changes the mouse cursor back to an arrow
			guiTexture.texture = button; 					// changes the texture of the button back
		}
		if (gameObject.name == "GUIResumeGame") {	
			Cursor.SetCursor(null, Vector2.zero, mode); 	// changes the mouse cursor back to an arrow
			GameObject.Find("GUIResumeGameBG").GetComponent<GUITexture>().texture = button; // changes the texture of button back
		}
		if (gameObject.name == "GUIOptionsBG") {	
			Cursor.SetCursor(null, Vector2.zero, mode); 	// changes the mouse cursor back to an arrow
			guiTexture.texture = button; 					// changes the texture of the button back
		}
		if (gameObject.name == "GUIOptions") {	
			Cursor.SetCursor(null, Vector2.zero, mode); 	// changes the mouse cursor back to an arrow
			GameObject.Find("GUIOptionsBG").GetComponent<GUITexture>().texture = button; // changes the texture of button back
		}
		if (gameObject.name == "GUIScene1BackBG") {	
			Cursor.SetCursor(null, Vector2.zero, mode); 	// changes the mouse cursor back to an arrow
			guiTexture.texture = button; 					// changes the texture of the button back
		}
		if (gameObject.name == "GUIScene1Back") {	
			Cursor.SetCursor(null, Vector2.zero, mode); 	// changes the mouse cursor back to an arrow
			GameObject.Find("GUIScene1BackBG").GetComponent<GUITexture>().texture = button; // changes the texture of button back
		}
	}
	
	/// <summary>
	/// Clears saved progress and static flags only when a saved game exists; statics keep their
	/// values across scene loads, so they are reset here by hand.
	/// </summary>
	void NewGame () {
		OnMouseExit ();
		Loading.GetComponent<GUIText>().enabled = true;
		
		// Start a new game from the beginning.
		if (PlayerPrefs.HasKey("GameStatus")) {
			// DeleteAll also wipes the audio, caption and invert-Y settings, so the steps below
			// write them back from the static toggles.
			PlayerPrefs.DeleteAll();
			AddToJournal.helptab = false;
			General.matchboxDone = false;
			General.matchboxClicked = false;
			Mod2Raycast.firetriggered = false;
			General.keyDone = false;
			General.keyClicked = false;
			Mod1Raycast.chesttriggered = false;
			General.arrowDone = false;
			General.arrowClicked = false;
			Mod3Raycast.arrowtriggered = false;
			PlantSelections.PTWon = false;
			myscore.SetToZero();	
			BuildPlant.Name			= 0;
			BuildTrigger.InPlace 	= false;
			BuildTrigger.FinishedFocus = false;
			
			if (OpeningSceneSetup.MusicOff){
				PlayerPrefs.SetString("music","off");
			}
			else if (!OpeningSceneSetup.MusicOff){
				PlayerPrefs.SetString("music","on");
			}
			
			if (OpeningSceneSetup.sfxOff){
				PlayerPrefs.SetString("sfx","off");
			}
			else if (!OpeningSceneSetup.sfxOff){
				PlayerPrefs.SetString("sfx","on");
			}
			
			if (OpeningSceneSetup.NarrationOff){
				PlayerPrefs.SetString("voices","off");
			}
			else if (!OpeningSceneSetup.NarrationOff){
				PlayerPrefs.SetString("voices","on");
			}
			
			if (OpeningSceneSetup.CCOn){
				PlayerPrefs.SetString("cc","on");
			}
			else if (!OpeningSceneSetup.CCOn){
				PlayerPrefs.SetString("cc","off");
			}
			
			if (OpeningSceneSetup.YOn){
				PlayerPrefs.SetString("invertY","on");
			}
			else if (!OpeningSceneSetup.YOn){
				PlayerPrefs.SetString("invertY","off");
			}

		}
		Application.LoadLevel(1);
	}	
}
