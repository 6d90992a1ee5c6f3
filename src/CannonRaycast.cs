using UnityEngine;

/// <summary>
/// While the cannon is ready, shows the label for the layer-9 target straight ahead and hides all
/// others.
/// </summary>
public class CannonRaycast : MonoBehaviour {
	
	RaycastHit Hit;
	int layerMask;
	
	
	public GUIText RedIslandID;
	public GUIText GreenIslandID;
	public GUIText BlueIslandID;
	public GUIText YellowIslandID;
	public GUIText BrownIslandID;
	public GUIText UnknownIslandID;
	public GUIText PinkIslandID;
	
	public GUIText QuitID;
	
	// Update is called once per frame
	void Update () {
		
		if (AllGlobal.ReadyToFire) {
		
		//only apply this to layer 9
		layerMask = 1 << 9; //that's it!
		
		//cast a ray and getback true or false if it hit anything.	
		if (Physics.Raycast (transform.position, transform.forward, out Hit, 1000, layerMask)) {
				
			// Each tag is tested separately, so a hit turns on at most one label. A layer-9 hit
			// with none of these tags turns every label off. The tag-to-label pairing is fixed
			// here, e.g. "TireCollider2" shows UnknownIslandID.
			if (Hit.collider.gameObject.tag == "Box"){
			//make gui turn on
			GreenIslandID.enabled = true;
			//send object to GUIText
			GreenIslandID.SendMessage("Receiving",Hit.collider.gameObject.tag);
			}
			else GreenIslandID.enabled = false;
			
			//==============================================
			
			if (Hit.collider.gameObject.tag == "BagCradle"){
			//make gui turn on
			RedIslandID.enabled = true;
			//send object to GUIText
			RedIslandID.SendMessage("Receiving",Hit.collider.gameObject.tag);
			}
			else RedIslandID.enabled = false;
			
			//=================================================
			
			if (Hit.collider.gameObject.tag == "Fence"){
			//make gui turn on
			YellowIslandID.enabled = true;
			//send object to GUIText
			YellowIslandID.SendMessage("Receiving",Hit.collider.gameObject.tag);
			}
			else YellowIslandID.enabled = false;
			
			//=================================================
			
			if (Hit.collider.gameObject.tag == "Barrel1"){
			//make gui turn on
			PinkIslandID.enabled = true;
			//send object to GUIText
			PinkIslandID.SendMessage("Receiving",Hit.collider.gameObject.tag);
			}
			else PinkIslandID.enabled = false;
			
			//===================================================
			
			if (Hit.collider.gameObject.tag == "Barrel2"){
			//make gui turn on
			BlueIslandID.enabled = true;
			//send object to GUIText
			BlueIslandID.SendMessage("Receiving",Hit.collider.gameObject.tag);
			}
			else BlueIslandID.enabled = false;
			
			//=====================================================
			
			if (Hit.collider.gameObject.tag == "Crate"){
			//make gui turn on
			BrownIslandID.enabled = true;
			//send object to GUIText
			BrownIslandID.SendMessage("Receiving",Hit.collider.gameObject.tag);
			}
			else BrownIslandID.enabled = false;
			
			//=======================================================
			
			if (Hit.collider.gameObject.tag == "TireCollider2"){
			//make gui turn on
			UnknownIslandID.enabled = true;
			//send object to GUIText
			UnknownIslandID.SendMessage("Receiving",Hit.collider.gameObject.tag);
			}
			else UnknownIslandID.enabled = false;
						
			//==========================================================
			
			if (Hit.collider.gameObject.tag == "quit"){
			//make gui turn on
			QuitID.enabled = true;
			//send object to GUIText
			QuitID.SendMessage("Receiving",Hit.collider.gameObject.tag);
			}
			else QuitID.enabled = false;
			
			
			
			
			}// end if physics
		
		else{ 
			// A miss hides every label, so none lingers from the last frame.
			RedIslandID.enabled = false;
			BlueIslandID.enabled = false;
			GreenIslandID.enabled = false;
			YellowIslandID.enabled = false;
			UnknownIslandID.enabled = false;
			PinkIslandID.enabled = false;
			BrownIslandID.enabled = false;
			QuitID.enabled = false;
			}
		} // end if ready to fire
		
		else {
			// While not ready to fire, every label stays hidden.
			RedIslandID.enabled = false;
			BlueIslandID.enabled = false;
			GreenIslandID.enabled = false;
			YellowIslandID.enabled = false;
			UnknownIslandID.enabled = false;
			PinkIslandID.enabled = false;
			BrownIslandID.enabled = false;
			QuitID.enabled = false;
			}
	}
}
