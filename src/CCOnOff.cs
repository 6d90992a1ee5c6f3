/*
 * Toggles the shared OpeningSceneSetup.CCOn flag when this GUI texture is clicked, and swaps among
 * four MenuItems textures to show the on/off and hover states. In scene 1 it also destroys the
 * "narration" object when switching off, and calls studentcard.TurnOnCC() when switching on while
 * any of five scene objects is playing audio.
 */
using UnityEngine;


public class CCOnOff : MonoBehaviour {
	
	/// <summary>
	/// Index layout by use: 0 on, 1 off, 2 on while hovered, 3 off while hovered; at least four
	/// entries are needed.
	/// </summary>
	public Texture2D[] MenuItems;
	
	GameObject diary;
	GameObject tablet;
	GameObject binoculars;
	GameObject nozzle;
	
	GameObject studentnote;
	public StudentCard studentcard;
	
	
	void Start(){
		// The five audio objects are looked up only in scene 1, so OnMouseDown reads them only
		// under the same level check.
		if (Application.loadedLevel == 1){
			diary = GameObject.Find("Diary");
			tablet = GameObject.Find("Tablet");
			binoculars = GameObject.Find("Binoculars");
			nozzle = GameObject.Find("Nozzle");
			
			studentnote = GameObject.Find("StudentNote");
			
			
		}
		
		if (OpeningSceneSetup.CCOn) {
			guiTexture.texture = MenuItems[0];
		}
		
		
		else { guiTexture.texture = MenuItems[1];}
		
	}
	
	void OnMouseEnter(){
		if (OpeningSceneSetup.CCOn) {
			guiTexture.texture = MenuItems[2];
		}
		
		
		else { guiTexture.texture = MenuItems[3];}
	
	}
	
	
	void OnMouseExit(){
		if (OpeningSceneSetup.CCOn) {
			guiTexture.texture = MenuItems[0];
		}
		
		
		else { guiTexture.texture = MenuItems[1];}
	}
	
	void OnMouseDown (){
		if (OpeningSceneSetup.CCOn) {
			OpeningSceneSetup.CCOn = false;
				
			// The mouse is still over the button after the click, so the hover texture for the new
			// state is shown, not the idle one.
			guiTexture.texture = MenuItems[3];
			
			if (Application.loadedLevel == 1){
				if (GameObject.Find("narration")) {
					Destroy(GameObject.Find("narration"));
				}
			
			} //end loaded
			
		}
		
		
		else {OpeningSceneSetup.CCOn = true;
				
			guiTexture.texture = MenuItems[2];
			
			if (Application.loadedLevel == 1){
				if (diary.audio.isPlaying || tablet.audio.isPlaying || binoculars.audio.isPlaying 
				|| nozzle.audio.isPlaying || studentnote.audio.isPlaying){
					 studentcard.TurnOnCC();
				}
					
			}// end loaded
				
		}
				
	}
	
	
	
	/// <summary>
	/// Lets other code resync the idle texture with a known state: true shows MenuItems[0], false
	/// shows MenuItems[1].
	/// </summary>
	public void changeCCTexture(bool on) {
		if (on) {
			guiTexture.texture = MenuItems[0];
		}
		else if (on == false){
			guiTexture.texture = MenuItems[1];
		}
		
	
	
	} //end of method changeCCTexture
	
	
	
	
	
} //end of CCOnOff class
