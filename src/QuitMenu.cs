/*
 * Quit button: hover swaps between two textures, and releasing the mouse plays the beep clip and
 * closes the application.
 */
using UnityEngine;


public class QuitMenu : MonoBehaviour {
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	public AudioClip beep;
	
	
	public void OnMouseEnter(){
			guiTexture.texture = rollOverTexture;
	}
	
	public void OnMouseExit(){
			guiTexture.texture = normalTexture;
	}
	
	public void OnMouseUp(){
		
			audio.PlayOneShot(beep);
			
			Application.Quit();

	}
}
