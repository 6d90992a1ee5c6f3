/*
 * Each frame casts a 3-unit forward ray and sends DoorCheck to a hit object tagged playerDoor.
 */
using UnityEngine;

public class PlayerCollisions : MonoBehaviour {
	

	GameObject currentDoor = null;
	
	void Update(){
		RaycastHit hit;
		if (Physics.Raycast (transform.position, transform.forward, out hit, 3) && hit.collider.gameObject.tag == "playerDoor")
		{
			currentDoor = hit.collider.gameObject;
			currentDoor.SendMessage("DoorCheck");
		}
	}
}
