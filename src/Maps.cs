using UnityEngine;

public class Maps : MonoBehaviour 
{
	
	public GUISkin myskin;					//the GUI skin
	public Texture2D Map1;					//texture for input variable of each map
	public Texture2D Map2;
	public Texture2D Map3;
	public Texture2D Map4;
	public Texture2D BG;
	/// <summary>
	/// Stays null until WhichMap gets a known key, so the centred map draws nothing before then.
	/// </summary>
	private Texture2D whichmap;
	private string module;
	
	
	
	void OnGUI()							//displays the map
	{
		useGUILayout = false;
		GUI.skin = myskin;
		myskin.label.fontSize = 20;
		//displays the background image
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),BG, ScaleMode.StretchToFill, true, 0);
		//displays the park map image
		GUI.DrawTexture(new Rect(Screen.width/2 - 256, Screen.height/2 - 256,512,512),whichmap, ScaleMode.ScaleAndCrop, true, 0);
		GUI.Label(new Rect(10,10,300,70), "Question locations for \nthe " + module);
	}
	
	/// <summary>
	/// Only "Mod1" to "Mod4" are recognised; any other string leaves the previous map and label in
	/// place.
	/// </summary>
	public void WhichMap (string map)
	{
		if(map == "Mod1") 		
		{
			whichmap = Map1;
			module = "naturalist's study";
		}
		if(map == "Mod2")
		{
			whichmap = Map2;
			module = "desert module";
		}
		if(map == "Mod3")
		{
			whichmap = Map3;
			module = "Medieval village";
		}
		if(map == "Mod4")
		{
			whichmap = Map4;
			module = "alpine module";
		}
	}
	
}
