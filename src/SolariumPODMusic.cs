/*
 * When something leaves the trigger on MusicColliderT or MusicColliderS, the shared whichRoom and
 * HasHitCollider are set and the PlayerPrefs keys are swapped: leaving T clears InSolarium and
 * sets Platform, while leaving S sets InSolarium and clears Platform.
 */
using UnityEngine;

public class SolariumPODMusic : MonoBehaviour {
	
	public static string whichRoom;
	
	public static bool HasHitCollider;
	
	void Start () {
		// The static flag is shared, so each instance that starts clears it for all.
		HasHitCollider = false;
	}
		
	void Update () {
		
	}
	
	void OnTriggerExit () {

		if(gameObject.name =="MusicColliderT") {
			whichRoom = "Teleporter";
			HasHitCollider = true;
			
			if (PlayerPrefs.HasKey("InSolarium")) {
				PlayerPrefs.DeleteKey("InSolarium");
				PlayerPrefs.SetString("Platform","PlatformHome");
			}
		
		}
		
		if(gameObject.name =="MusicColliderS") {
			whichRoom = "Solarium";
			HasHitCollider = true;
			
			PlayerPrefs.SetString("InSolarium","solarium");
					
			if (PlayerPrefs.HasKey("Platform")) {
				PlayerPrefs.DeleteKey("Platform");
			}
			
		}
	    		
	}
	
}
