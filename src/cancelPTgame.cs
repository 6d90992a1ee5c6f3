/*
 * Runs a cancel button built from two objects that share this script: the background
 * GUIPTCancelButtonBG and the label GUIPTCancelGame. Hovering either one shows the hand cursor and
 * puts the hover texture on the background, and leaving restores both. A click on either sends
 * Quitgame to the QuitTossGame component on the object named Quit.
 */
using UnityEngine;

public class cancelPTgame : MonoBehaviour {
	CursorMode mode;
    // The mouse cursor will become this texture upon hover
    public Texture2D hand;
	public Texture2D button;
	public Texture2D buttonhover;
	
	void OnMouseUp(){
		GameObject.Find("Quit").GetComponent<QuitTossGame>().SendMessage("Quitgame");
	}
	
	void OnMouseEnter() {
		if (gameObject.name == "GUIPTCancelButtonBG"){
			Cursor.SetCursor(hand, Vector2.zero, mode);
        	guiTexture.texture = buttonhover;
    	}
		if (gameObject.name == "GUIPTCancelGame"){
			Cursor.SetCursor(hand, Vector2.zero, mode);
			GameObject.Find("GUIPTCancelButtonBG").GetComponent<GUITexture>().texture = buttonhover;
    	}
	}
	
	void OnMouseExit() {
		if (gameObject.name == "GUIPTCancelButtonBG"){
       		Cursor.SetCursor(null, Vector2.zero, mode);
			guiTexture.texture = button;
		}
		if (gameObject.name == "GUIPTCancelGame"){
       		Cursor.SetCursor(null, Vector2.zero, mode);
			GameObject.Find("GUIPTCancelButtonBG").GetComponent<GUITexture>().texture = button;
		}
    }
}
