/*
 * Draws a speed slider from 0.5 to 3 on every GUI event, writing to the shared
 * SpeedConstants.speedValue. In level 1 it also sets the player's maximum speeds to initialValue ×
 * speedValue.
 */
using UnityEngine;

public class SpeedControl : MonoBehaviour {
	
	public GameObject player;
	
	CharacterMotor playermotor;
	
	void Start () {
		
		if(Application.loadedLevel == 1) {
			player = GameObject.Find("FirstPersonController");
			playermotor = player.GetComponent<CharacterMotor>();
		}
	
	}
	
	void OnGUI () {
	
		// The slider's left edge sits 268 pixels left of the screen's right edge, at y 294.
		SpeedConstants.speedValue = GUI.HorizontalSlider(new Rect(Screen.width - 250 -18, 294, 140, 20), SpeedConstants.speedValue, 0.5f, 3);
		
		if (Application.loadedLevel == 1) {	
			
			SpeedConstants.finalValue = (SpeedConstants.initialValue * SpeedConstants.speedValue); 
			
			playermotor.movement.maxForwardSpeed = SpeedConstants.finalValue;
			playermotor.movement.maxBackwardsSpeed = SpeedConstants.finalValue;
			playermotor.movement.maxSidewaysSpeed = SpeedConstants.finalValue;
		}
			
	}
}
