/*
 * Shows each received message string on this object's GUIText.
 */
using UnityEngine;

public class PrepareToFire : MonoBehaviour {

	void Receiving(string message) {
		guiText.text = message;
	}
}
