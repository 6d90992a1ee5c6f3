/*
 * Sets up the opening menu and keeps the player's settings in static flags. Start hides the
 * options panels and the Back button, and shows Resume only when a saved "GameStatus" key exists.
 * It then reads each "on"/"off" preference into its static flag and updates the matching toggle
 * texture. OnGUI draws a notice each frame for players with no saved game, plus two toggles that
 * show a message image and a credits image. OpeningSceneButtons.NewGame writes the static flags
 * back to PlayerPrefs after clearing all keys, so settings chosen here survive a new game.
 */
using UnityEngine;

public class OpeningSceneSetup : MonoBehaviour {

	/// <summary>
	/// These are static so they keep their values across scene loads; NewGame reads them to restore
	/// the preferences that PlayerPrefs.DeleteAll wipes.
	/// </summary>
	public static bool MusicOff;
	public static bool sfxOff;
	public static bool NarrationOff;
	public static bool CCOn;
	public static bool YOn;
	
	private CursorMode mode = CursorMode.Auto;
	
	public GameObject instructions;
	public GameObject soundmenu;
	public GameObject playermenu;
	public GameObject videomenu;
	public GameObject mousemenu;
	public GameObject optionsTitle;
	public GameObject title;
	
	public GameObject optionsButton;
	public GameObject resumeButton;
	public GameObject backButton;
	public GameObject newGameButton;
	
	public GameObject loadingsprite;
	public GameObject GUIpercentloaded;
	
	public MusicOnOff musiconoff;
	public NarrationOnOff narrationonoff;
	public CCOnOff cconoff;
	public SfxOnOff sfxonoff;
	public InvertYOnOff invertyonoff;
	
	bool newMessageToggle = true;				
	bool MessageToggle = false;
	public Texture2D message;
	
	bool newCreditsToggle = true;				
	bool CreditsToggle = false;
	public Texture2D credits;
	
	public GUISkin myskin;
	
	void Start () {
		instructions.SetActive(false);			
		soundmenu.SetActive(false);
		playermenu.SetActive(false);
		videomenu.SetActive(false);
		mousemenu.SetActive(false);
		optionsTitle.SetActive(false);
		backButton.SetActive(false);
		newGameButton.SetActive(true);
		optionsButton.SetActive(true);
		
		// Releases any cursor lock and resets the cursor to the default arrow so the menu can be
		// clicked.
		Screen.lockCursor = false;
		Cursor.SetCursor(null, Vector2.zero, mode); 	// changes the mouse cursor back to an arrow
		// SpeedControl stays off until the Options button turns it on.
		GetComponent<SpeedControl>().enabled = false;
		
		if (PlayerPrefs.HasKey("GameStatus")) {resumeButton.SetActive (true);}
		else {resumeButton.SetActive(false);}
		
		// Checks that the PlayerPrefs keys exist and sets the game settings based
		// on them
		if (PlayerPrefs.HasKey("music")){
			// A stored value other than "on" or "off" leaves the flag and the texture as they
			// were.
			string musictest = PlayerPrefs.GetString("music");
			if (musictest == "off") {
				MusicOff = true;
				musiconoff.changeMusicTexture(true);
			}
			else if (musictest == "on"){
				MusicOff = false;
				musiconoff.changeMusicTexture(false);
			}
		}
		
		if (PlayerPrefs.HasKey("voices")){
			string narrtest = PlayerPrefs.GetString("voices");
			if (narrtest == "off"){
				NarrationOff = true;
				narrationonoff.changeNarrationTexture(true);
			}
			else if (narrtest == "on"){
				NarrationOff = false;
				narrationonoff.changeNarrationTexture(false);
			}
		}
		
		if (PlayerPrefs.HasKey("cc")){
			string cctest = PlayerPrefs.GetString("cc");
			if (cctest == "off"){
				CCOn = false;
				cconoff.changeCCTexture (false);
			}
			else if (cctest == "on"){
				CCOn = true;
				cconoff.changeCCTexture (true);
			}
		}
		
		if (PlayerPrefs.HasKey("sfx")){
			string sfxtest = PlayerPrefs.GetString("sfx");
			if (sfxtest == "off") {
				sfxOff = true; 
				sfxonoff.changesfxTexture(true);
				this.GetComponent<AudioSource>().mute = true;
			}
			else if (sfxtest == "on") {
				sfxOff = false;
				sfxonoff.changesfxTexture(false); 
				this.GetComponent<AudioSource>().mute = false;
			}
		}
		else if (sfxOff) {
			sfxonoff.changesfxTexture(true);
			this.GetComponent<AudioSource>().mute = true;
		}
		else if (!sfxOff) {
			sfxonoff.changesfxTexture(false);
			this.GetComponent<AudioSource>().mute = false;
		}
		
		if (PlayerPrefs.HasKey("invertY")){
			string Ytest = PlayerPrefs.GetString("invertY");
			if (Ytest == "off"){
				YOn = false;
				invertyonoff.changeInvertYTexture (false);
			}
			else if (Ytest == "on"){
				YOn = true;
				invertyonoff.changeInvertYTexture (true);
			}
		}
	}
	
	void OnGUI()
	{
		// Turns off automatic layout, since only fixed Rect calls are used below.
		useGUILayout = false;
		GUI.skin = myskin;
		myskin.label.fontSize = 14;
		
		if (!PlayerPrefs.HasKey ("GameStatus"))
		{
			GUI.Label(new Rect(40,Screen.height-120,200,50),"NEW STUDENTS: Read this message before starting!");
		}
		
		// The Message Toggle
		MessageToggle = GUI.Toggle(new Rect(40,Screen.height - 50,240,30),MessageToggle, "Message from Professor Xenoba"); 
		if(MessageToggle){
			// The 1024-wide image is centred horizontally at width/2 - 512; for example, x = 448
			// on a 1920-wide screen.
			GUI.DrawTexture(new Rect(Screen.width/2-512,Screen.height/2-270,1024,256), message);
		}
		newMessageToggle = MessageToggle;
			
		// The Credits Toggle
		CreditsToggle = GUI.Toggle(new Rect(Screen.width-150,Screen.height - 50,200,30),CreditsToggle, "Game credits"); 
		if(CreditsToggle){
			GUI.DrawTexture(new Rect(Screen.width/2-270,Screen.height/2-270,512,512), credits);
		}
		newCreditsToggle = CreditsToggle; 
	}
}
