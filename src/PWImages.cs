using UnityEngine;

/// <summary>
/// A clickable plant picture on the password screen; it is dimmed to grey (128) until hovered.
/// </summary>
public class PWImages : MonoBehaviour {
	
	public Texture2D hand;
	private CursorMode mode = CursorMode.Auto;
	public PasswordEnter passwordenter;
	
	private Color32 dull;
	private Color32 bright;
	
	void Start () {
		dull = new Color32(128,128,128,255);
		bright = new Color32(255,255,255,255);
		transform.GetComponent<tk2dSprite>().color = dull;
	}
	
	void Update () {

	}
	
	void OnMouseEnter () {
		Cursor.SetCursor(hand, Vector2.zero, mode); 		// changes the mouse cursor to a hand
		transform.GetComponent<tk2dSprite>().color = bright;
	}
	
	void OnMouseExit () {
		Cursor.SetCursor(null, Vector2.zero, mode); 	// changes the mouse cursor back to an arrow
		transform.GetComponent<tk2dSprite>().color = dull;
	}
	
	void OnMouseDown () {
		// The object name is the answer that gets checked, so renaming a picture changes the
		// puzzle.
		passwordenter.Receiving(gameObject.name);
	}
}
