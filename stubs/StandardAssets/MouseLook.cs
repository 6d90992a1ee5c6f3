// Stand-in for Unity's Standard Assets script MouseLook: turns its transform by the mouse axes.
// Only what the game reads and sets is here: enabled, sensitivityY, the static rotationY, and the
// axis setting the scene gives each one (the player turns with Mouse X, its camera pitches with
// Mouse Y by rotationY, clamped).
using UnityEngine;

public class MouseLook : MonoBehaviour
{
	public enum RotationAxes { MouseXAndY, MouseX, MouseY }
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 15f;
	public float sensitivityY = 15f;
	public static float rotationY;

	void Update()
	{
		if (axes != RotationAxes.MouseY) transform.Rotate(0, Input.GetAxis("Mouse X") * sensitivityX, 0);
		if (axes == RotationAxes.MouseX) return;
		rotationY = Mathf.Clamp(rotationY + Input.GetAxis("Mouse Y") * sensitivityY, -60f, 60f);
		transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
	}
}
