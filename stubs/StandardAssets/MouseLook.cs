// Stand-in for Unity's Standard Assets script MouseLook: turns its transform by the mouse axes.
// Only what the game reads and sets is here: enabled, sensitivityY and the static rotationY.
using UnityEngine;

public class MouseLook : MonoBehaviour
{
	public float sensitivityX = 15f;
	public float sensitivityY = 15f;
	public static float rotationY;

	void Update()
	{
		rotationY = Mathf.Clamp(rotationY + Input.GetAxis("Mouse Y") * sensitivityY, -60f, 60f);
		transform.Rotate(0, Input.GetAxis("Mouse X") * sensitivityX, 0);
	}
}
