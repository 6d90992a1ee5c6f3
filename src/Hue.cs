using UnityEngine;

/// <summary>
/// Colour swatch that sets the main hue of the selected part from the swatch object's own name.
/// </summary>
public class Hue : MonoBehaviour {
	
	public string partNumber;					//To identify the Instantiated meristem, leaf or wood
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

		// Clicks do nothing until Part has been called, since para is only assigned there.
		if(partNumber != string.Empty)
		{
			if(gameObject.name =="RedHue")
			{
				para.hue = "red";
				return;
			} else if (gameObject.name =="BlueHue"){
				para.hue = "blue";
				return;
			} else if (gameObject.name =="PurpleHue"){
				para.hue = "purple";
				return;
			} else if (gameObject.name =="YellowHue"){
				para.hue = "yellow";
				return;
			} else if (gameObject.name =="GreenHue"){
				para.hue = "green";
				return;
			} else if (gameObject.name =="NoHue"){
				// NoHue stores an empty string, meaning no tint.
				para.hue = string.Empty;
				return;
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
		// The hand cursor is not shown in SkinOnly mode, though a click still sets the hue.
		if(ManageGUI.WhichGUIOn != "SkinOnly"){
			Cursor.SetCursor(hand, Vector2.zero, mode);
		}
	}
	
	void OnMouseExit()
	{
		Cursor.SetCursor(null, Vector2.zero, mode);
	}
}
