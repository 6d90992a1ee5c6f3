/*
 * Gates a pair of sliding doors behind a password. Start sets the static CorrectPW from whether
 * the "PasswordOn" PlayerPrefs key exists. Entering the trigger without it opens the password
 * camera and PasswordEnter and moves the score GUI to layer 14; entering with it opens both doors.
 * Leaving with CorrectPW set closes the doors, returns the score GUI to layer 0, and after 0.1
 * seconds picks music from SolariumPODMusic.
 */
using UnityEngine;
using System.Collections;

public class DoorManager : MonoBehaviour {
	public GameObject musicplayer;
	GameObject go;
	public static bool CorrectPW;
	public GameObject passwordCamera;
	public GameObject startupstuff;
	public GameObject Slidingdoor1;
	public GameObject Slidingdoor2;
	public AudioClip dooraudio;
	public GameObject GUIScore;

	// Use this for initialization
	void Start () {
		// PasswordEnter stays off until the player reaches the door without a stored password.
		GetComponent<PasswordEnter>().enabled = false;
		if (PlayerPrefs.HasKey("PasswordOn")){
			CorrectPW = true;
			}
		else {CorrectPW = false;}
	}
	
	void OnTriggerEnter () {
		if (CorrectPW==false){
			passwordCamera.camera.enabled = true;
			GetComponent<PasswordEnter>().enabled = true;
			foreach (Transform t in GUIScore.GetComponentsInChildren<Transform>(true)) {
				t.gameObject.layer = 14;
			} //end of foreach
		
			}
		else{
			Slidingdoor1.animation.Play("SlidingDoorRightOpen");
			Slidingdoor2.animation.Play("SlidingDoorLeftOpen");
			Slidingdoor1.audio.PlayOneShot(dooraudio);
			startupstuff.GetComponent<General>().PWOn = false;
			}
	}

	void OnTriggerExit () {
		if (CorrectPW){
			Slidingdoor1.animation.Play("SlidingDoorRightClose");
			Slidingdoor2.animation.Play("SlidingDoorLeftClose");
			Slidingdoor1.audio.PlayOneShot(dooraudio);
			StartCoroutine("WaitForMusic");
			foreach (Transform t in GUIScore.GetComponentsInChildren<Transform>(true)) {
				t.gameObject.layer = 0;
			} //end of foreach
			}
			
			}
	/// <summary>
	/// Switches track only while HasHitCollider is set, then clears it so that one hit causes one
	/// switch.
	/// </summary>
	IEnumerator WaitForMusic(){
		yield return new WaitForSeconds(0.1f);
		if(SolariumPODMusic.whichRoom == "Teleporter" && SolariumPODMusic.HasHitCollider == true){
			musicplayer.GetComponent<Music>().NewMusic("PlatformHome");
			SolariumPODMusic.HasHitCollider = false;
			
			}
			else if (SolariumPODMusic.whichRoom == "Solarium" && SolariumPODMusic.HasHitCollider == true){
				
			musicplayer.GetComponent<Music>().NewMusic("Solarium");
			SolariumPODMusic.HasHitCollider = false;
				
			
			}
		
		}
} // end class
