/*
 * Acts as the start button for the tossing game. One click marks the start in AllGlobal, passes
 * the view to the second camera, arms firing and the aim, and swaps the button's look to a score
 * background. The script is on two objects, the background GUIPTStartButtonBG and the label
 * GUIPTStartGame. The hover handlers change the cursor and the background's texture for either
 * one. Start hides the quit notice, and a click shows it again.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {

	public GameObject PlantSelection;

	public GUIText Fire;

	public GameObject SecondCamera;
	public GameObject MainCamera;

	public GameObject AllGlobals;
	
	public GUIText YouWin;
	
	GameObject go;
	public GameObject GUIStartNew;

	/// <summary>
	/// Never assigned, so it keeps the enum's default value.
	/// </summary>
	CursorMode mode;
	public Texture2D hand;
	public Texture2D button;
	public Texture2D buttonhover;
	public static bool TossingGameStarted;

	public Texture2D scoreBG;
	public GameObject startbutton;
	public GameObject cancelButton;
	public Transform quitnotice;

	
	void Start () {
		
		go = GameObject.Find("AllGlobals");
				
		TossingGameStarted = false;
		
		quitnotice.GetComponent<GUIText>().enabled = false;
	}
	
	void OnMouseDown () {
		
		go = GameObject.Find("AllGlobals");
		// Looked up again here rather than relying on the copy found in Start.
		go.GetComponent<AllGlobal>().StartDone = true;
		go.GetComponent<AllGlobal>().MainCameraOn = false;

		PlantSelection.SendMessage("Receiving", false);
		
		// This is the same ready text that the Shooter shows when a new round begins.
		Fire.SendMessage("Receiving", "Water cannon is ready. You have 3 tries");
		
		SecondCamera.SendMessage("Receiving", true);
		
		// The Shooter's Update accepts presses only while this is true and the plant camera is
		// enabled.
		AllGlobal.ReadyToFire = true;
		
		GameObject.Find("NozzleFinal").GetComponent<MyMouseLook>().enabled = true;
		
		GameObject.Find("Line").GetComponent<LineRenderer>().enabled = true;
		
	 	// The label text is cleared whichever of the two objects was clicked.
	 	if (gameObject.name == "GUIPTStartButtonBG") {
		 	GameObject.Find("GUIPTStartGame").GetComponent<GUIText>().text = "";
		}
		else {
			guiText.text = "";
		}
		
		TossingGameStarted = true;
		
		// The start is also stored in PlayerPrefs under PTGameStarted.
		PlayerPrefs.SetString("PTGameStarted","started");
		
		//change-over button look
		startbutton.guiTexture.texture = scoreBG;
		
		cancelButton.SetActive (false);
		quitnotice.GetComponent<GUIText>().enabled = true;
	}
	
	void OnMouseEnter () {
		
		if (gameObject.name == "GUIPTStartButtonBG") {
			// The hand cursor's hotspot is its top-left corner.
			Cursor.SetCursor(hand, Vector2.zero, mode);
			guiTexture.texture = buttonhover;	
			
		}
		if (gameObject.name == "GUIPTStartGame") {
			Cursor.SetCursor(hand, Vector2.zero, mode);
			GameObject.Find("GUIPTStartButtonBG").GetComponent<GUITexture>().texture = buttonhover;
		}
		
	}
	void OnMouseExit  () {
		
		if (gameObject.name == "GUIPTStartButtonBG") {
			// Passing null brings back the default cursor.
			Cursor.SetCursor(null, Vector2.zero, mode);
			guiTexture.texture = button;	
		}
		
		if (gameObject.name == "GUIPTStartGame") {
			Cursor.SetCursor(null, Vector2.zero, mode);
			GameObject.Find("GUIPTStartButtonBG").GetComponent<GUITexture>().texture = button;
		}
	
	}

	
}
