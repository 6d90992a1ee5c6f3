/*
 * Turns its camera on or off when sent a Receiving message.
 */
using UnityEngine;

public class PlantCamera : MonoBehaviour {

	void Receiving (bool message) {
		camera.enabled = message;
	}
}
