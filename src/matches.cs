using UnityEngine;

public class Matches : MonoBehaviour 
{
	
	
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")				//destroys object and SendMessage triggers the player to receive the object
		{
			// Sent before Destroy so the player handles the pickup while this object still exists;
			// the player must have a MatchPickup receiver.
			col.gameObject.SendMessage("MatchPickup");
			Destroy(gameObject);
		}
	}
	
}
