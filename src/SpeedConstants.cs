/*
 * Keeps the player speed settings in statics that persist across scenes. In level 0, speedValue
 * comes from the playerspeed pref, or 1 if that is missing. In level 1 it is copied into the
 * player's three maximum speeds.
 */
using UnityEngine;

public class SpeedConstants : MonoBehaviour {
	public static float speedValue = 1f;
	public static bool SpeedStarted;
	public static float finalValue;
	public static float initialValue;

	private GameObject Player;

	private CharacterMotor motor;
	
	void Start () {
		
		if (Application.loadedLevel == 0) {
			// SpeedStarted stays true after the first load, so reloading level 0 keeps any value
			// the slider has changed.
			if (PlayerPrefs.HasKey("playerspeed") && SpeedStarted == false) {
		    speedValue = PlayerPrefs.GetFloat("playerspeed");
			}
		
		    else if (SpeedStarted == false) {	
			   	speedValue = 1f;
		    }
		    SpeedStarted = true;
		}
		
		if (Application.loadedLevel == 1) {	
			Player = GameObject.Find("FirstPersonController");
			motor = Player.GetComponent<CharacterMotor>();	
		
			// With speedValue 1.5, all three maximum speeds become 1.5.
			finalValue = (1f * SpeedConstants.speedValue);
		
			motor.movement.maxForwardSpeed = finalValue;
			motor.movement.maxBackwardsSpeed = finalValue;
			motor.movement.maxSidewaysSpeed = finalValue;
		}
		
	}
	
	void Update () {
		
	}
}
