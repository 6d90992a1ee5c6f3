/*
 * Shows one or two horizontal sliders near the top right while the plant-building camera is on,
 * picked by ManageGUI.WhichGUIOn and the material flags. The two fields keep each slider's
 * position from one frame to the next.
 */
using UnityEngine;

public class AlternateGUI : MonoBehaviour 
{
	public GUISkin myskin;
  private float value1;
  private float value2;
	
	public GameObject buildplantcamera;
  
  	void OnGUI()
	{
      /*
      value1: Size of plant
	  value2: appearance of plant
      */
      
        GUI.skin = myskin;
        GUI.depth = 1;

		// The single & evaluates both sides, so buildplantcamera.camera is read on every mode
		// check.
		if(ManageGUI.WhichGUIOn == "FoliageOnly"&buildplantcamera.camera.enabled)
		{
			value1 = GUI.HorizontalSlider(new Rect(Screen.width - 400, 175, 100, 10), value1, 0.1f, 0.5f);
            value2 = GUI.HorizontalSlider(new Rect(Screen.width - 275, 175, 100, 10), value2, 0.5f, 1.0f);
		}
         
      	else if(ManageGUI.WhichGUIOn == "SkinOnly"&buildplantcamera.camera.enabled)
      	{
      		// value1 and value2 are shared by all modes, so a value kept from FoliageOnly, such as
      		// 0.3, meets SkinOnly's range of 0.5 to 1.0.
      		value1 = GUI.HorizontalSlider(new Rect(Screen.width - 150, 175, 100, 10), value1, 0.5f, 1.0f);
      		
      		if(ManageGUI.UsingMat1||ManageGUI.UsingMat4)
      		{
      			value2 = GUI.HorizontalSlider(new Rect(Screen.width - 400, 175, 100, 10), value2, 0.1f, 20.0f);
      		}
      
      	}
         
      	else if(ManageGUI.WhichGUIOn == "AllOn"&buildplantcamera.camera.enabled)
      	{
      		if(ManageGUI.UsingMat1||ManageGUI.UsingMat4)
      		{
      			value2 = GUI.HorizontalSlider(new Rect(Screen.width - 400, 175, 100, 10), value2, 0.1f, 20.0f);
      		}
      	}
   }
}
