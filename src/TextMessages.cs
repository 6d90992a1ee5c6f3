using UnityEngine;
using System.Collections;

/// <summary>
/// On the TextMessages GUIText. CubeResponse sends it the tag of an item that reached its own
/// target: the hit is marked, the item leaves the deck and, after a pause, the next one is dealt
/// with three tries (an empty deck runs PlantSelections.Win instead).
/// </summary>
public class TextMessages : MonoBehaviour {
	
	public GameObject PlantSelection;
	public GameObject PlantCamera;
	
	public GUIText Fire;
	public GUIText ShotCounter;
	
	void Receiving (string message) {
		// Hit stays true past Shooter's 1.5 s checks, so ShotsFired and EnableRayCast leave the
		// next round to NextPlant; the cannon is disarmed until then.
		GameObject.Find("AllGlobals").GetComponent<AllGlobal>().Hit = true;
		AllGlobal.ReadyToFire = false;
		
		AllGlobal.Plant.Remove(message);
		// Dealing counts down from PlantCounter, so it must stay within the smaller deck.
		if (AllGlobal.PlantCounter > AllGlobal.Plant.Count) {
			AllGlobal.PlantCounter = AllGlobal.Plant.Count;
		}
		
		guiText.text = "Hit! The " + message.ToLower() + " reached its target.";
		
		StartCoroutine("NextPlant");
	}
	
	/// <summary>
	/// Does for a hit what Shooter's ShotsFired and EnableRayCast do after a missed round.
	/// </summary>
	IEnumerator NextPlant() {
		yield return new WaitForSeconds(2);
		
		guiText.text = "";
		GameObject.Find("AllGlobals").GetComponent<AllGlobal>().Hit = false;
		AllGlobal.ShotsLeft = 3;
		
		PlantSelection.SendMessage("Receiving", false);
		
		// An empty deck has started the win, which re-arms the cannon with the quit ball.
		if (AllGlobal.Plant.Count == 0) {
			yield break;
		}
		
		if (General.menuOn != true && QuitTossGame.quitTossGame == false) {
			PlantCamera.GetComponent<Camera>().enabled = true;
			GameObject.Find("GUITextPlantPart").GetComponent<GUIText>().enabled = true;
			GameObject.Find("FireLocation").GetComponent<CannonRaycast>().enabled = true;
		}
		
		ShotCounter.SendMessage("Receiving", AllGlobal.ShotsLeft);
		
		Fire.SendMessage("Receiving", "Water cannon is ready. You have 3 tries");
	}
}
