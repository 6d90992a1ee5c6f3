using UnityEngine;

/// <summary>
/// The water cannon's aim: while enabled, the mouse turns the nozzle left and right and up and
/// down, within limits around the way it faced at start. StartGame and a click back into the game
/// (Focus) enable it; Focus disables it while the game is paused.
/// </summary>
public class MyMouseLook : MonoBehaviour {
	
	public float sensitivityX = 5f;
	public float sensitivityY = 5f;
	
	public float minimumX = -60f;
	public float maximumX = 60f;
	
	public float minimumY = -30f;
	public float maximumY = 30f;
	
	float rotationX;
	float rotationY;
	
	Quaternion startRotation;
	
	void Start () {
		startRotation = transform.localRotation;
	}
	
	void Update () {
		rotationX = Mathf.Clamp(rotationX + Input.GetAxis("Mouse X") * sensitivityX, minimumX, maximumX);
		rotationY = Mathf.Clamp(rotationY + Input.GetAxis("Mouse Y") * sensitivityY, minimumY, maximumY);
		
		// Mouse up lifts the nozzle, which is a negative turn about X.
		transform.localRotation = startRotation * Quaternion.Euler(-rotationY, rotationX, 0);
	}
}
