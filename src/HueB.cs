using UnityEngine;

/// <summary>
/// Second swatch set that writes hueB, the tint used for matching branch tips, with names ending in
/// "B".
/// </summary>
public class HueB : MonoBehaviour {
	
	public string partNumber;		//To identify the Instantiated meristem, leaf or wood
	private Parameters para;					//To access the Parameters script
	public Texture2D hand;
	private CursorMode mode = CursorMode.Auto;	//Layout for the cursor-change on click
	
	void Start () 
	{
		partNumber = string.Empty;
	}

	void Update ()
	{
		
	}
	
	void OnMouseDown()
	{
		// Ignores clicks until Part has assigned para.
		if(partNumber != string.Empty)
		{
			if(gameObject.name =="RedHueB")
			{
				para.hueB = "redB";
				return;
			} else if (gameObject.name =="BlueHueB"){
				para.hueB = "blueB";
				return;
			} else if (gameObject.name =="PurpleHueB"){
				para.hueB = "purpleB";
				return;
			} else if (gameObject.name =="YellowHueB"){
				para.hueB = "yellowB";
				return;
			} else if (gameObject.name =="GreenHueB"){
				para.hueB = "greenB";
				return;
			} else if (gameObject.name =="NoHueB"){
				// NoHueB clears the secondary tint to an empty string.
				para.hueB = string.Empty;
			}
		}
	}
	
	public void Part(string partname)
	{
		partNumber = partname;						//Which meristem, leaf or wood is in use
		para = GameObject.Find(partname).GetComponent<Parameters>();	//To access the Parameters script
	}
	
	void OnMouseEnter()
	{
		// The hand cursor is hidden in FoliageOnly mode, where this tint does not apply.
		if(ManageGUI.WhichGUIOn != "FoliageOnly"){
			Cursor.SetCursor(hand, Vector2.zero, mode);
		}
	}
	
	void OnMouseExit()
	{
		Cursor.SetCursor(null, Vector2.zero, mode);
	}
}
