using UnityEngine;

/// <summary>
/// Drives the size, angle, texture-scale and two brightness sliders for the selected add-on part
/// and pushes their values into that part's Parameters every GUI pass.
/// </summary>
public class HSlider : MonoBehaviour {
		
	public float texSliderValue;					//Slider value that feeds into
	public float angleSliderValue;				//Transform.Rotation(x,x,Z) of the part
	public float sizeSliderValue;				//Part scale slider value 
	public float brightnessSliderValue;			//Part brightness slider value
	public float brightnessSliderValueB;			//Brightness of Matching Branch Tips
	public string partNumber;			//Access the metadata for the part that link it 
	private Parameters para;					//To the correct slider values
	private GameObject partwithparameters;      //Actually gets the Parameters Script that is on the part

	public GUISkin myskin;						//Used for configuring the GUI
	
	private string hover;
	public ClearHighlighting clearhighlighting;		//Script that will allow the selected plant to be "cleared"
	public DeletePart deletethispart;				//Script that will allow the current seleted part to be deleted
	
	private string whichpart;					//Tells which part is active
	
	void Start ()
	{
		// Starting slider values; partNumber stays null until Part is called, so no part is
		// modified before a selection.
		texSliderValue = 0.200F;
		angleSliderValue = 0.000F;
		sizeSliderValue = 2.000F;
		brightnessSliderValue = 0.75F;
		brightnessSliderValueB = 0.75F;
		partNumber = null;
	}

	void OnGUI ()
	{
		useGUILayout = false;										//Get rid of default GUI-settings
		GUI.skin = myskin;											//Populate with defaults
		GUI.depth = 0;												//Make sure it doesn't overlap
		myskin.label.fontSize = 16;									//font for tool-tips

		// Slider positions are measured from the right screen edge so the panel stays anchored
		// when the window width changes.
		sizeSliderValue = GUI.HorizontalSlider(new Rect(Screen.width-520, 55, 100, 10), sizeSliderValue, 1, 4);
		angleSliderValue = GUI.HorizontalSlider(new Rect(Screen.width-520, 100, 100, 10), angleSliderValue, -40, 40);

		// Some modes pin values instead of drawing a slider; a pinned value is rewritten on every
		// OnGUI call, so user input for it cannot persist.
		if(ManageGUI.WhichGUIOn == "FoliageOnly")
		{
			texSliderValue = 1;									//Not used on MeristemOnly
			brightnessSliderValueB = 0;							//Not used on FoliageOnly
		} else if(ManageGUI.WhichGUIOn == "SkinOnly" && (ManageGUI.UsingMat1 || ManageGUI.UsingMat4)){
			// Part names are compared in lower case against the first child's name, so a child
			// renamed in the scene will fall through to the default branch.
			if(whichpart == "eggplant" || whichpart == "capsule" || whichpart == "crystal" || whichpart == "desert" || whichpart == "brom" || whichpart == "melon" || whichpart == "mystery")
			{
				//These parts use 1 transparency
				texSliderValue = 1;								//Not used on MeristemOnly
				brightnessSliderValue = 0;	
			}
		} else if(ManageGUI.WhichGUIOn == "SkinOnly" && !ManageGUI.UsingMat1 && !ManageGUI.UsingMat4) {
			if(whichpart == "eggplant" || whichpart == "capsule" || whichpart == "crystal" || whichpart == "desert" || whichpart == "brom" || whichpart == "melon" || whichpart == "mystery")
			{
				brightnessSliderValue = 0;						//Not used on MeristemOnly
				// In this branch texture scale ranges 0.5 to 2, wider than the default 0.1 to 0.5
				// range.
				texSliderValue = GUI.HorizontalSlider(new Rect(Screen.width-400, 175, 100, 10), texSliderValue, 0.5F, 2);
			}
		} else if(ManageGUI.WhichGUIOn == "AllOn" && (ManageGUI.UsingMat1 || ManageGUI.UsingMat4)) {
			if(whichpart == "stemwithknobs" || whichpart == "spikes" || whichpart == "nortree"  || whichpart == "palm")
			{
				texSliderValue = 1;								//Not used on MeristemOnly
			}

		} else {
			texSliderValue = GUI.HorizontalSlider(new Rect(Screen.width-400, 175, 100, 10), texSliderValue, 0.1F, 0.5F);
		}
	
		// Drawn after the mode branches, so a brightness pinned to 0 above is clamped back to at
		// least 0.5 by this slider's range.
		brightnessSliderValue = GUI.HorizontalSlider(new Rect(Screen.width-150, 175, 100, 10), brightnessSliderValue, .5F, 1);
		brightnessSliderValueB = GUI.HorizontalSlider(new Rect(Screen.width-275, 175, 100, 10), brightnessSliderValueB, .5F, 1);

		if (GUI.Button(new Rect(Screen.width-515, 110, 96, 48), new GUIContent("Delete","Delete selected add-on")))
		{
			deletethispart.DeletePlantPart();
		}
		
		if (GUI.Button(new Rect(Screen.width-515, 150, 96, 48), new GUIContent("Clear","Clear focus of selected add-on")))
		{
			clearhighlighting.OnlyClearOnPlant();
		}

		hover = GUI.tooltip;
		if(hover == "Delete selected add-on")
		{
			GUI.Label(new Rect(Screen.width-650, 100, 130, 50), GUI.tooltip);
		} 
		if(hover == "Clear focus of selected add-on")
		{
			GUI.Label(new Rect(Screen.width-650, 140, 130, 50), GUI.tooltip);
		}
		// Clearing the tooltip stops a stale hover text from showing on the next pass.
		GUI.tooltip = null;
		
		// Values are applied only after Part has set both partNumber and para; before that para
		// would be unassigned.
		if(partNumber != null)
		{
			para.ChangeSize(sizeSliderValue);
			para.Angles(angleSliderValue);   
			para.TexScale(texSliderValue); 
			para.ChangeBrightness(brightnessSliderValue);    
			para.ChangeBrightnessB(brightnessSliderValueB);						
		}
	}

	/// <summary>
	/// Called when a part is selected; partname must name an existing scene object carrying
	/// Parameters and at least one child.
	/// </summary>
	public void Part(string partname)
	{
		partNumber = partname;							//Which meristem, leaf or wood is in use
		para = GameObject.Find(partname).GetComponent<Parameters>();
		whichpart = GameObject.Find(partname).transform.GetChild(0).name;
	}
}
