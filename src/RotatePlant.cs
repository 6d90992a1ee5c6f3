using UnityEngine;

/// <summary>
/// On the rotate arrow of the build screen. While the mouse is held on the arrow the platform's
/// skeleton turns through ChangeMaterial.SkelAngles, so its angle is saved with the plant and goes
/// with it to its garden. It stands still while the script is off (General turns it off under the
/// menu, BackToGame on again).
/// </summary>
public class RotatePlant : MonoBehaviour {

	public float rotationspeed;				//Degrees per second while the arrow is held
	public Texture2D hand;
	private CursorMode mode = CursorMode.Auto;
	private bool turning = false;

	void OnMouseDown()
	{
		turning = true;
	}

	void OnMouseUp()
	{
		turning = false;
	}

	void Update()
	{
		if(turning && GetSkeleton.hasSkeleton)
		{
			ChangeMaterial changematerial = GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton.GetComponent<ChangeMaterial>();
			changematerial.SkelAngles(changematerial.SkelangleValue + rotationspeed * Time.deltaTime);
		}
	}

	void OnMouseEnter()
	{
		Cursor.SetCursor(hand, Vector2.zero, mode);
	}

	void OnMouseExit()
	{
		Cursor.SetCursor(null, Vector2.zero, mode);
	}
}
