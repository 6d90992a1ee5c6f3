/*
 * Serves several collider objects in one script, telling them apart by this object's name or tag.
 * On contact it stops the incoming object's animation. When the arrival's tag is the one that
 * collider expects, the tag is sent to TextMessages through a "Receiving" message. The bag
 * collider also hides whatever arrives, and Barrel2Collider reparents arrivals under Barrel2.
 */
using UnityEngine;

public class CubeResponse : MonoBehaviour {
	public GUIText TextMessages;
	/// <summary>
	/// Static, so every instance shares it; each instance's Start resets it to "near".
	/// </summary>
	public static string crateposition;
	public GameObject Barrel2;
	private Collider tempcol;

	void Start () {
		crateposition = "near";
	}
	
	void OnCollisionEnter (Collision col) {
		if ((col.gameObject).GetComponent<Animation>().isPlaying){
			(col.gameObject).GetComponent<Animation>().Stop();
			
		}
		
		// The broccoli check runs on a solid collision, while all other targets use trigger entry.
		if (this.gameObject.tag == "FlowerCollider"){
			if (col.gameObject.tag == "Broccoli"){			//1st test
			TextMessages.SendMessage("Receiving",col.gameObject.tag);
			}
		}
	}
	
	void OnTriggerEnter (Collider col) {
		if (this.gameObject.name == "Barrel1Collider"){
			col.transform.GetComponent<Animation>().Stop();
			if (col.gameObject.tag == "Aubergine"){			//2nd test
			TextMessages.SendMessage("Receiving",col.gameObject.tag);
			}
		}
		if (this.gameObject.name == "BagCollider"){
			col.transform.GetComponent<Animation>().Stop();
			if (col.gameObject.tag == "Bread"){			//3rd test
			TextMessages.SendMessage("Receiving",col.gameObject.tag);
			}
			// A Broccoli arrival has its mesh hidden through its child named "Broccoli"; any other
			// arrival has its own renderer disabled.
			if(col.gameObject.tag == "Broccoli"){			//hide broccoli from 1st test
			((col.transform.Find("Broccoli")).renderer).enabled = false;
			}
			else{					//hide other crates
			(col.gameObject.renderer).enabled = false;
			}
		}
		
		if (this.gameObject.name == "BoxCollider"){
			col.transform.GetComponent<Animation>().Stop();
			if (col.gameObject.tag == "Leek"){
			TextMessages.SendMessage("Receiving",col.gameObject.tag);
			}
		}
		if (this.gameObject.name == "TireCollider"){
			col.transform.GetComponent<Animation>().Stop();
			if (col.gameObject.tag == "Mushroom"){			//4th test
			TextMessages.SendMessage("Receiving",col.gameObject.tag);
			}
		}
		
		// Matched by tag rather than by name, unlike the other trigger targets.
		if (this.gameObject.tag == "CrateCollider"){
			col.transform.GetComponent<Animation>().Stop();
			if (col.gameObject.tag == "Potato"){			//5th test
			TextMessages.SendMessage("Receiving",col.gameObject.tag);
			}
		}
		// Every arrival, whatever its tag, is parented to Barrel2 so that it follows Barrel2's
		// transform.
		if (this.gameObject.name == "Barrel2Collider"){
			col.transform.GetComponent<Animation>().Stop();
			if (col.gameObject.tag == "Carrot"){			//6th test
			TextMessages.SendMessage("Receiving",col.gameObject.tag);
			}
			(col.gameObject).transform.parent = Barrel2.transform;
		}
	}

	
} // end class
