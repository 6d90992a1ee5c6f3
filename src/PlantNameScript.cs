using UnityEngine;

/// <summary>
/// On a garden's name label. Clicking the label on the build screen opens ChangeName for that
/// plant; whichlabel ("Plant1" to "Plant6") says which label and PlantNlabel key it writes.
/// Loading turns this script off while the build camera is off.
/// </summary>
public class PlantNameScript : MonoBehaviour {

	public string whichlabel;
	public ChangeName changename;
	public Texture2D hand;
	private CursorMode mode = CursorMode.Auto;

	void OnMouseDown()
	{
		// Names are only changed from the build screen, where ChangeName draws its field.
		if(changename.buildplantcamera.camera.enabled)
		{
			changename.WhichLabel = whichlabel;
			changename.stringToEdit = string.Empty;
			changename.enabled = true;
			changename.namechangeBG.GetComponent<GUITexture>().enabled = true;
			changename.namechangeText.GetComponent<GUIText>().enabled = true;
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
