/*
 * Draws item names from the shared deck in AllGlobal.Plant and sends each one to the preview
 * object and FireLocation2 through SendMessage, arming the cannon by setting
 * AllGlobal.ReadyToFire. Receiving(bool) acts only once AllGlobal.StartDone is set and the flag
 * passed in is false. It walks the deck from the end backwards and starts the Win coroutine when
 * the list is empty. Win puts the scene into its finished state, sends QuitBall to the same two
 * receivers and records the win in PlayerPrefs and the static PTWon.
 */
using UnityEngine;
using System.Collections;
using System;


public class PlantSelections : MonoBehaviour {
	public GameObject PlantPreview;
	public GameObject FireLocation2;
	public GameObject FireLocation;
	public GUIText aimQuitBall;
	public GameObject YouWin;
	public GUITexture startbutton;

	public GameObject PlantCamera;

	private readonly System.Random Randomize = new System.Random();

	/// <summary>
	/// Shuffles in place, Fisher–Yates style: for n from Count down to 1 it swaps a random index in
	/// [0, n) into slot n - 1. An empty list is left alone.
	/// </summary>
	void shuffle()
	{
		int n = AllGlobal.Plant.Count;
		while (n > 0)
		{
			int k = (Randomize.Next(0, n)) % n;
			n--;
			string value = AllGlobal.Plant[k];
			AllGlobal.Plant[k] = AllGlobal.Plant[n];
			AllGlobal.Plant[n] = value;
		}
	}

	public static bool PTWon = false;
	public Transform mysterycontainer;
	public Transform mysteryplant;
	public GameObject quitnotice;


	IEnumerator Win(){
		yield return new WaitForSeconds (4);
		FireLocation.GetComponent<CannonRaycast> ().enabled = true;
		AllGlobal.ReadyToFire = true;
		// Fire the quit ball
		aimQuitBall.text = "to quit, aim black ball at target or type 'q'";
		aimQuitBall.color = Color.black;
		// Hide this button
		startbutton.enabled = false;
		YouWin.SetActive (true);
		YouWin.GetComponentInChildren<GUIText> ().text = "You win! \nCheck out your mystery add-on in the Solarium!";
		this.PlantPreview.SendMessage ("Receiving", "QuitBall");
		FireLocation2.SendMessage ("Receiving", "QuitBall");

		AllGlobal.ShotsLeft = 1000; 

		this.PlantCamera.camera.enabled = true;

		PTWon = true;

		mysterycontainer.renderer.enabled= false;
		mysterycontainer.collider.enabled= false;
		mysteryplant.renderer.enabled= true;
		mysteryplant.parent.collider.enabled= true;
		quitnotice.SetActive(false);
		// Saved to PlayerPrefs so the win is kept beyond this session.
		PlayerPrefs.SetString ("PTWon", "gamewon");
		
	}
	
	void Receiving(bool message) {
		
		GameObject AllGlobals = GameObject.Find ("AllGlobals");
		// Draws only after setup is done and when the flag is false; a true flag does nothing.
		if (AllGlobals.GetComponent<AllGlobal> ().StartDone == true && !message){

			// If player has thrown all the plants (made it to the end of the deck), 
			// it's time to win the game! :D
			if (AllGlobal.Plant.Count == 0) {
				// An empty deck ends the game here and returns before Plant[PlantCounter - 1] is
				// read.
				StartCoroutine("Win");
				return;
				
			}
			// Get plant out of the deck
			AllGlobal.plant = AllGlobal.Plant[AllGlobal.PlantCounter - 1];
			AllGlobal.PlantCounter = AllGlobal.PlantCounter -1;
			// If the plant counter reaches 0 (using up all the plants)
			// it starts drawing the deck again
			if (AllGlobal.PlantCounter == 0) 
				AllGlobal.PlantCounter = AllGlobal.Plant.Count;
			// Each branch arms the cannon and forwards the drawn name; a name matching no branch
			// sends nothing and leaves ReadyToFire unchanged.
			if (AllGlobal.plant == "Broccoli") {
				AllGlobal.ReadyToFire = true;
				this.PlantPreview.SendMessage ("Receiving", "Broccoli");
				FireLocation2.SendMessage ("Receiving", "Broccoli");
			}
			if (AllGlobal.plant == "Apple") {
				AllGlobal.ReadyToFire = true;
				this.PlantPreview.SendMessage ("Receiving", "Apple");
				FireLocation2.SendMessage ("Receiving", "Apple");
			}
			if (AllGlobal.plant == "Bread") {
				AllGlobal.ReadyToFire = true;
				this.PlantPreview.SendMessage ("Receiving", "Bread");
				FireLocation2.SendMessage ("Receiving", "Bread");
			}
			if (AllGlobal.plant == "Mushroom") {
				AllGlobal.ReadyToFire = true;
				this.PlantPreview.SendMessage ("Receiving", "Mushroom");
				FireLocation2.SendMessage ("Receiving", "Mushroom");
			}
			if (AllGlobal.plant == "Leek") {
				AllGlobal.ReadyToFire = true;
				this.PlantPreview.SendMessage ("Receiving", "Leek");
				FireLocation2.SendMessage ("Receiving", "Leek");
			}
			if (AllGlobal.plant == "Potato") {
				AllGlobal.ReadyToFire = true;
				this.PlantPreview.SendMessage ("Receiving", "Potato");
				FireLocation2.SendMessage ("Receiving", "Potato");
			}
			if (AllGlobal.plant == "Banana") {
				AllGlobal.ReadyToFire = true;
				this.PlantPreview.SendMessage ("Receiving", "Banana");
				FireLocation2.SendMessage ("Receiving", "Banana");
			}
			if (AllGlobal.plant == "Basil") {
				AllGlobal.ReadyToFire = true;
				this.PlantPreview.SendMessage ("Receiving", "Basil");
				FireLocation2.SendMessage ("Receiving", "Basil");
			}
			if (AllGlobal.plant == "Aubergine") {
				AllGlobal.ReadyToFire = true;
				this.PlantPreview.SendMessage ("Receiving", "Aubergine");
				FireLocation2.SendMessage ("Receiving", "Aubergine");
			}
			if (AllGlobal.plant == "Carrot") {
				AllGlobal.ReadyToFire = true;
				this.PlantPreview.SendMessage ("Receiving", "Carrot");
				FireLocation2.SendMessage ("Receiving", "Carrot");
			}
		}
	}
}
