/*
 * Handles the password screen's Exit button and the outcome of a password guess. Start finds the
 * player controller and the main camera by name and caches their movement and look components.
 * Leaving by the Exit button and a correct guess both restore movement, mouse look, the magnifier
 * and the main camera, turn off the password camera, and move the score display back to layer 0. A
 * correct guess also opens both sliding doors and stores "PasswordOn" as "false". A wrong guess
 * shows a warning for 1.5 seconds and updates the score text.
 */
using UnityEngine;
using System.Collections;

public class Password : MonoBehaviour {
	
	private GameObject Player;
	public GameObject PWCamera;
	public GameObject doorManager;
	private CharacterMotor motor;
	private MouseLook look;
	public GameObject magnifier;
	private GameObject cam;
	private MouseLook camMain;
	
	private CursorMode mode = CursorMode.Auto;
	public Texture2D hand;
	
	public GameObject Slidingdoor1;
	public GameObject Slidingdoor2;
	
	bool warningactive;
	public GameObject warning;
	
	public GameObject startupstuff;
	
	public AudioClip dooraudio;
	public GameObject GUIScore;
	
	private Score myscore = new Score();
	
	void Start () {
		Player = GameObject.Find("FirstPersonController");
		motor = Player.GetComponent<CharacterMotor>();
		look = Player.GetComponent<MouseLook>();
		cam = GameObject.Find("MainCamera");
		camMain = cam.GetComponent<MouseLook>();
		
		// The warning starts hidden; only WrongPW shows it.
		warning.GetComponent<tk2dTextMesh>().renderer.enabled = false;
	}
	
	void OnMouseDown () {
		if (gameObject.name == "ExitButton") {
			doorManager.GetComponent<PasswordEnter>().enabled = false;
			look.enabled = true;
			motor.enabled = true;
			magnifier.guiTexture.enabled = true;
			camMain.enabled = true;
			PWCamera.camera.enabled = false;
			startupstuff.GetComponent<General>().PWOn = false;
			// Passing true includes inactive children, so hidden parts of the score display also
			// move to layer 0.
			foreach (Transform trans in GUIScore.GetComponentsInChildren<Transform>(true)) {
         		trans.gameObject.layer=0;
			}
		}
	}
	
	public void OpenDoors () {
		look.enabled = true;
		motor.enabled = true;
		magnifier.guiTexture.enabled = true;
		camMain.enabled = true;
		PWCamera.camera.enabled = false;	
		DoorManager.CorrectPW = true;
		Slidingdoor1.animation.Play ("SlidingDoorRightOpen");
		Slidingdoor2.animation.Play ("SlidingDoorLeftOpen");
		Slidingdoor1.audio.PlayOneShot(dooraudio);
		PlayerPrefs.SetString("PasswordOn","false");
		foreach (Transform trans in GUIScore.GetComponentsInChildren<Transform>(true)) {
         	trans.gameObject.layer=0;
		}
	}
	
	public void WrongPW () {
		// While the warning is showing, further wrong guesses are ignored; DisableWarning clears
		// the flag after 1.5 seconds.
		if (!warningactive){
			warning.GetComponent<tk2dTextMesh>().renderer.enabled = true;
			StartCoroutine(DisableWarning(1.5f));
			warningactive = true;
			myscore.TotalPoints = -10;
			GameObject scoretext = GameObject.Find("GUIScore");
			scoretext.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
				// A negative available balance turns the score text red.
				if (myscore.AvailablePoints < 0){
					scoretext.GetComponent<GUIText>().color = Color.red;
				}
		}	
	}
	
	void OnMouseEnter () {
		Cursor.SetCursor(hand, Vector2.zero, mode); 		// changes the mouse cursor to a hand
	}
	
	void OnMouseExit () {
		Cursor.SetCursor(null, Vector2.zero, mode); 		// changes the mouse cursor back to normal
	}
	
	IEnumerator DisableWarning(float seconds) {
        yield return new WaitForSeconds(seconds);
		warning.GetComponent<tk2dTextMesh>().renderer.enabled = false;
		warningactive = false;
    }
}
