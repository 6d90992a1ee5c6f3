using UnityEngine;

/// <summary>
/// Invert-Y toggle button. MenuItems order: 0 invert on, 1 invert off, 2 on with hover, 3 off with
/// hover. The state lives in the static OpeningSceneSetup.YOn.
/// </summary>
public class InvertYOnOff : MonoBehaviour {
	
	public Texture2D[] MenuItems;
	
	void Start(){
		if (OpeningSceneSetup.YOn) {
			guiTexture.texture = MenuItems[0];
		}
		
		else { guiTexture.texture = MenuItems[1];}
	}
	
	void OnMouseEnter(){
		if (OpeningSceneSetup.YOn) {
			guiTexture.texture = MenuItems[2];
		}
		
		else { guiTexture.texture = MenuItems[3];}
	}
	
	void OnMouseExit(){
		if (OpeningSceneSetup.YOn) {
			guiTexture.texture = MenuItems[0];
		}
		
		else { guiTexture.texture = MenuItems[1];}
	}
	
	void OnMouseDown (){
		// The pointer is still over the button, so the hover image for the new state is shown.
		OpeningSceneSetup.YOn = !OpeningSceneSetup.YOn;
		guiTexture.texture = OpeningSceneSetup.YOn ? MenuItems[2] : MenuItems[3];
		
		// Scene 1 turns the camera's look through General.
		if (Application.loadedLevel == 1){
			GameObject.Find("StartupStuff").GetComponent<General>().invertYOnorOff(OpeningSceneSetup.YOn);
		}
	}
	
	/// <summary>
	/// A true argument shows MenuItems[0], the image Start uses when YOn is set. A false argument
	/// shows MenuItems[1].
	/// </summary>
	public void changeInvertYTexture(bool on) {
		if (on) {
			guiTexture.texture = MenuItems[0];
		}
		else {
			guiTexture.texture = MenuItems[1];
		}
	}
}
