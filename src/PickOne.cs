using UnityEngine;

/// <summary>
/// One swatch of the add-on palette. Clicking it picks that add-on for the next node clicked: the
/// swatch's object name is the type BuildPlant and MakePart read ("Palm", "Flower", "Eggplant",
/// "StemWithKnobs", "Capsule", "Crystal", "Spikes", "Nortree", "Fern", "Desert", "Brom", "Melon",
/// "Mystery"). MakePart clears the pick once the part is placed.
/// </summary>
public class PickOne : MonoBehaviour {

	public static string WhichOne;
	public GameObject highlighter;				//This sample's highlight, hidden by OnlyClearSamples
	public Texture2D hand;
	private CursorMode mode = CursorMode.Auto;

	void OnMouseDown()
	{
		WhichOne = gameObject.name;
		// Only the picked sample shows as highlighted.
		GameObject.Find("PartSize").GetComponent<ClearHighlighting>().OnlyClearSamples();
		highlighter.GetComponent<MeshRenderer>().enabled = true;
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
