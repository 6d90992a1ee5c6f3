/*
 * Draws a Finished button at the bottom centre that saves the plant and then leaves building mode,
 * and shows its tooltip next to it on hover.
 */
using UnityEngine;

public class GUIFinishedPlant : MonoBehaviour 
{
public GUISkin myskin;
private string hover;
public FinishedBuilding finishedbuilding;

	// Use this for initialization
	void Start () 
	{
		
	}
	
void OnGUI () 
	{
		useGUILayout=false;	
		GUI.skin=myskin;		
		myskin.label.fontSize=16;
	
		// x = width/2 − 48 centres the 96-pixel button; at width 1024, x is 464.
		if (GUI.Button (new Rect(Screen.width*0.5f-0.5f*96, Screen.height*0.92f,48*2,48*1),new GUIContent("Finished","Your plant will be saved. Come back soon!")))
		{		
			// Saves first, because Finished turns off this GUI and clears the part selections.
			finishedbuilding.SaveSkel();
			finishedbuilding.Finished();
		}					
		hover=GUI.tooltip;
				
		if (hover == "Your plant will be saved. Come back soon!")
		{	
		// a little up and to the left
			GUI.Label (new Rect(Screen.width*0.5f-230, Screen.height*0.9f, 180, 48),GUI.tooltip);
		}
				
		// Clears the tooltip so old text does not stay into the next GUI pass.
		GUI.tooltip=null;		
	}	
}
