using UnityEngine;

/// <summary>
/// Trigger zone at the chest. While the player stands in it, atChest lets Pocket use
/// the key from the journal.
/// </summary>
public class UsingKeyInventory : MonoBehaviour {
	
	public bool atChest;
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			atChest = true;
		}
	}
	
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			atChest = false;
		}
	}
}
