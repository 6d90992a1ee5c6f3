using UnityEngine;

/// <summary>
/// Trigger zone on the archery mat. Once the arrowhead has been clicked in the journal, entering
/// puts a bow in the player's hands and leaving takes it away. Pocket calls OnTriggerEnter directly
/// with the player's collider when the arrowhead is clicked on the mat.
/// </summary>
public class ThrowTrigger : MonoBehaviour {
	
	// The Bow script on the object the bow is held by.
	public Bow bow;
	private bool bowOut;
	
	public void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player" && General.arrowClicked && !bowOut) {
			// bowOut keeps a second entry from making a bow that destroyBow could not remove.
			bow.makeBow();
			bowOut = true;
			Mod3Raycast.arrowtriggered = true;
			// Saved as a string key, like Firetriggered, for General.Start to restore.
			PlayerPrefs.SetString("Arrowtriggered", "true");
		}
	}
	
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player" && bowOut) {
			bow.destroyBow();
			bowOut = false;
		}
	}
}
