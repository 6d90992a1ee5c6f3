using UnityEngine;

/// <summary>
/// Trigger zone at the archery mat. While the player stands in it, atMat lets Pocket use
/// the arrowhead from the journal.
/// </summary>
public class UsingArrowInventory : MonoBehaviour {
	
	public bool atMat;
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			atMat = true;
		}
	}
	
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			atMat = false;
		}
	}
}
