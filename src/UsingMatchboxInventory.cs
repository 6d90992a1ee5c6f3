using UnityEngine;

/// <summary>
/// Trigger zone at the campfire. While the player stands in it, atCampfire lets Pocket use
/// the matchbox from the journal.
/// </summary>
public class UsingMatchboxInventory : MonoBehaviour {
	
	public bool atCampfire;
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			atCampfire = true;
		}
	}
	
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			atCampfire = false;
		}
	}
}
