/*
 * Fires vegetable projectiles from a water cannon during a three-try round. Each Fire1 press
 * spends one shot from the shared AllGlobal.ShotsLeft count, plays a sound, sprays water, hides
 * the aim line, cannon raycast and island labels, and launches the prefab named by the last string
 * passed to Receiving. Timed coroutines bring the line back after 0.4 s, and the labels and
 * raycast after 1.5 s unless AllGlobal reports a Hit. At zero shots the round ends and the count
 * is reset to 3; after 1.5 s without a Hit, plant selection and the plant camera come back. A
 * count of 4 marks a fresh round, and the first press then only drops it to 3 without firing.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class Shooter : MonoBehaviour {
		
	/// <summary>
	/// Force magnitude passed to AddForce along the cannon's forward direction.
	/// </summary>
	public float power = 1500f;

	public GameObject Mushroom, Oatmeal, Leek, Potato, Broccoli, Apple, Banana, Basil, Aubergine, Carrot, Bread;

	public GameObject quitBall;
	
	public AudioClip explosion;
	
	GameObject instance;

	/// <summary>
	/// Null until Receiving is called; if it matches none of the names below, a press still spends
	/// a shot but launches nothing.
	/// </summary>
	string PlantPart;
	
	/// <summary>
	/// Stores the part name that the next Fire1 press compares against to choose a prefab.
	/// </summary>
	void Receiving (string message) {
		PlantPart = message;	
	}
	
	public GUIText Fire;
	
	public ParticleEmitter Water;
	
	public GUIText ShotCounter;

	public GameObject PlantPreview;
	public GameObject PlantSelection;
	public GameObject PlantCamera;
	
	GameObject go;
	
	void Start () {
		go = GameObject.Find("AllGlobals");
		
	}
	
	public float size;
	
	public float InstanceLife;
	
	public GameObject menuCamera;
	
	void Update () {
		
		// All three conditions must hold for any input to count; the zero-shot check below runs
		// every frame regardless.
		if (AllGlobal.ReadyToFire == true && AllGlobal.ShotsLeft > 0 && PlantCamera.camera.enabled == true) {
		
			if (AllGlobal.ShotsLeft == 4) {
				// This runs on every frame while the count stays at 4, so the display is refreshed
				// until the first press.
				StartCoroutine("InitialShots");
			}
			
			if (Input.GetButtonDown ("Fire1")) {
				
				// On a fresh round (count 4) the press only arms the round, so the three real
				// shots are 3, 2 and 1.
				if (AllGlobal.ShotsLeft == 4) { //first
					AllGlobal.ShotsLeft = 3;
					return;
				}
				
				else {
				AllGlobal.ShotsLeft--;
				}
					
				audio.PlayOneShot(explosion);
				
				Water.emit = true;
				StartCoroutine("StopWater");
				StartCoroutine("EnableRayCast");
				
				// StopWater turns the line back on after 0.4 s whether or not anything was hit.
				GameObject.Find("Line").GetComponent<LineRenderer>().enabled = false;
				
				GameObject.Find("FireLocation").GetComponent<CannonRaycast>().enabled = false;
				GameObject.Find("RedIslandID").GetComponent<GUIText>().enabled = false;
				GameObject.Find("GreenIslandID").GetComponent<GUIText>().enabled = false;
			    GameObject.Find("YellowIslandID").GetComponent<GUIText>().enabled = false;
		        GameObject.Find("UnknownIslandID").GetComponent<GUIText>().enabled = false;
			    GameObject.Find("PinkIslandID").GetComponent<GUIText>().enabled = false;
			    GameObject.Find("BrownIslandID").GetComponent<GUIText>().enabled = false;
			    GameObject.Find("BlueIslandID").GetComponent<GUIText>().enabled = false;
				
				// The count has already been decremented here; for example, the second real shot
				// sends 1.
				ShotCounter.SendMessage("Receiving", AllGlobal.ShotsLeft);
				
				if (PlantPart == "Mushroom") {
					instance = Instantiate(Mushroom, new Vector3(transform.position.x - 0.2f, transform.position.y - 0.1f , transform.position.z), transform.rotation) as GameObject; //Mushroom
					// Force always follows the cannon's facing, even when the prefab is spawned
					// with a fixed Euler(0, 90, 0) rotation.
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					instance.rigidbody.AddForce(forward*power);
					// Each projectile is removed InstanceLife seconds after launch.
					Destroy(instance, InstanceLife);
				}
							
				if (PlantPart == "Bread") {
					instance = Instantiate(Bread, new Vector3(transform.position.x, transform.position.y , transform.position.z), transform.rotation) as GameObject;
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					instance.rigidbody.AddForce(forward*power);
					Destroy(instance, InstanceLife);
				}
				
				if (PlantPart == "Leek") {
					instance = Instantiate(Leek, new Vector3(transform.position.x - 0.2f, transform.position.y , transform.position.z), Quaternion.Euler(0, 90, 0)) as GameObject;
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					instance.transform.localScale += new Vector3(0.1f,0.1f,0.1f);
					instance.rigidbody.AddForce(forward*power);
					Destroy(instance, InstanceLife);
				}
				
				if (PlantPart == "Potato") {
					instance = Instantiate(Potato, new Vector3(transform.position.x, transform.position.y , transform.position.z), transform.rotation) as GameObject;
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					instance.rigidbody.AddForce(forward*power);
					Destroy(instance, InstanceLife);
				}
				
				if (PlantPart == "Broccoli") {
					instance = Instantiate(Broccoli, new Vector3(transform.position.x + 0.1f, transform.position.y , transform.position.z + 0.5f), Quaternion.Euler(0, 90, 0)) as GameObject;
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					instance.rigidbody.AddForce(forward*power);
					Destroy(instance, InstanceLife);
				}
				
				if (PlantPart == "Apple") {
					instance = Instantiate(Apple, new Vector3(transform.position.x , transform.position.y , transform.position.z), Quaternion.Euler(0, 90, 0)) as GameObject;
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					// The scale is shifted, not multiplied; a prefab scaled 100 becomes 40 on each
					// axis.
					instance.transform.localScale += new Vector3(-60f,-60f,-60f);
					instance.rigidbody.AddForce(forward*power);
					Destroy(instance, InstanceLife);
				}
				
				if (PlantPart == "Banana") {
					instance = Instantiate(Banana, new Vector3(transform.position.x, transform.position.y , transform.position.z), Quaternion.Euler(0, 90, 0)) as GameObject;
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					instance.rigidbody.AddForce(forward*power);
					Destroy(instance, InstanceLife);
				}
				
				if (PlantPart == "Basil") {
					instance = Instantiate(Basil, new Vector3(transform.position.x , transform.position.y - 2 , transform.position.z), Quaternion.Euler(0, 90, 0)) as GameObject;
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					// The Basil spawn point is 2 units below the cannon, and its scale grows by
					// 4.5 on each axis.
					instance.transform.localScale += new Vector3(4.5f,4.5f,4.5f);
					instance.rigidbody.AddForce(forward*power);
					Destroy(instance, InstanceLife);
				}
				
				if (PlantPart == "Aubergine") {
					instance = Instantiate(Aubergine, new Vector3(transform.position.x +0.2f, transform.position.y , transform.position.z), Quaternion.Euler(0, 90, 0)) as GameObject;
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					instance.rigidbody.AddForce(forward*power);
					Destroy(instance, InstanceLife);
				}
				
				if (PlantPart == "Carrot") {
					instance = Instantiate(Carrot, new Vector3(transform.position.x - 0.2f, transform.position.y , transform.position.z), Quaternion.Euler(0, 90, 0)) as GameObject;
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					instance.rigidbody.AddForce(forward*power);
					Destroy(instance, InstanceLife);
				}
				
				if (PlantPart == "QuitBall") {
					instance = Instantiate(quitBall, new Vector3(transform.position.x - 0.2f, transform.position.y , transform.position.z), Quaternion.Euler(0, 90, 0)) as GameObject;
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					instance.rigidbody.AddForce(forward*power);
					Destroy(instance, InstanceLife);
					// Returning here skips the tries-left message for the QuitBall shot.
					return;
				}
				
				string message;
				message = AllGlobal.ShotsLeft.ToString();
				
				// The count text picks the singular "try" only when it is exactly 1.
				if (message == "1") {
					Fire.SendMessage("Receiving", "You have " +  message + " try left");
				}
				
				else {
				Fire.SendMessage("Receiving", "You have " +  message + " tries left");
				}
				
			}
				
		}
	
		// Setting ShotsLeft back to 3 in the same frame means this block runs once each time the
		// shots run out.
		if (AllGlobal.ShotsLeft == 0) { 
			AllGlobal.ReadyToFire = false;
			
			Fire.SendMessage("Receiving", "");
			// The counter treats 110 as a command to clear its text.
			ShotCounter.SendMessage("Receiving", 110);
			
			PlantCamera.GetComponent<Camera>().enabled = false;
			GameObject.Find("GUITextPlantPart").GetComponent<GUIText>().enabled = false;
			
			StartCoroutine("ShotsFired");		
			
			AllGlobal.ShotsLeft = 3;
			
		}
		
		

	}
	
	/// <summary>
	/// Starts from the zero-shot block above, so by now ReadyToFire is false and ShotsLeft is 3.
	/// </summary>
	IEnumerator ShotsFired() {
		
		yield return new WaitForSeconds(1.5f); //delay - 1.5f
		
		GameObject go = GameObject.Find("AllGlobals");
		
		if (go.GetComponent<AllGlobal>().Hit == false) {
		
		PlantSelection.SendMessage("Receiving", AllGlobal.ReadyToFire); //this needs to be before if statement below
		
		// The plant camera returns only when neither the menu nor the quit toss game is active.
		if (General.menuOn != true && QuitTossGame.quitTossGame == false) {
		PlantCamera.GetComponent<Camera>().enabled = true;
		GameObject.Find("GUITextPlantPart").GetComponent<GUIText>().enabled = true;
		}
		
		
		ShotCounter.SendMessage("Receiving", AllGlobal.ShotsLeft);
		
		Fire.SendMessage("Receiving", "Water cannon is ready. You have 3 tries");
		}
 	
	
	}
	
	/// <summary>
	/// WaitForSeconds(0) still yields, so the count is sent no earlier than the next frame.
	/// </summary>
	IEnumerator InitialShots() {
		yield return new WaitForSeconds(0);
		
		ShotCounter.SendMessage("Receiving", AllGlobal.ShotsLeft);
	}
	
	IEnumerator StopWater() {
		
		yield return new WaitForSeconds(0.4f);
		Water.emit = false;
		GameObject.Find("Line").GetComponent<LineRenderer>().enabled = true;
		
	}
	
	
	/// <summary>
	/// Resets and reshows the seven island labels after a miss; the cannon raycast returns only
	/// outside the quit toss game.
	/// </summary>
	IEnumerator EnableRayCast() {
		
		yield return new WaitForSeconds(1.5f); //delay - 1.5f
		
		GameObject go = GameObject.Find("AllGlobals");
		
		if (go.GetComponent<AllGlobal>().Hit == false) {
			
			GameObject.Find("RedIslandID").GetComponent<GUIText>().text = "";	
		 	GameObject.Find("RedIslandID").GetComponent<GUIText>().enabled = true;
		
		 	GameObject.Find("GreenIslandID").GetComponent<GUIText>().text = "";
		 	GameObject.Find("GreenIslandID").GetComponent<GUIText>().enabled = true;
		
		 	GameObject.Find("YellowIslandID").GetComponent<GUIText>().text = "";
		 	GameObject.Find("YellowIslandID").GetComponent<GUIText>().enabled = true;
		
		 	GameObject.Find("UnknownIslandID").GetComponent<GUIText>().text = "";
		 	GameObject.Find("UnknownIslandID").GetComponent<GUIText>().enabled = true;
		
		 	GameObject.Find("PinkIslandID").GetComponent<GUIText>().text = "";
		 	GameObject.Find("PinkIslandID").GetComponent<GUIText>().enabled = true;
		
		 	GameObject.Find("BrownIslandID").GetComponent<GUIText>().text = "";
		 	GameObject.Find("BrownIslandID").GetComponent<GUIText>().enabled = true;
		
		 	GameObject.Find("BlueIslandID").GetComponent<GUIText>().text = "";
		 	GameObject.Find("BlueIslandID").GetComponent<GUIText>().enabled = true;
		 	
		 	if (QuitTossGame.quitTossGame == false) {
		 		GameObject.Find("FireLocation").GetComponent<CannonRaycast>().enabled = true;
		 	}
		

		}
	}
	

}
