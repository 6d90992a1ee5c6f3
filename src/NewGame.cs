/*
 * Clicking this object deletes every saved PlayerPrefs key; hovering shows the hand cursor, and
 * leaving restores the default one.
 */
using UnityEngine;

public class NewGame : MonoBehaviour {
	
	public Texture2D hand;
	CursorMode mode = CursorMode.Auto;
	
	// Use this for initialization
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	
	void OnMouseDown () {
		
		PlayerPrefs.DeleteAll ();

	}
	
	
	void OnMouseEnter () {
		
		Cursor.SetCursor (hand, Vector2.zero, mode);
	}
	
	
	void OnMouseExit () {
		
		Cursor.SetCursor (null, Vector2.zero, mode);
	}
}
