/*
 * Sets the graphics quality level from a menu of six buttons that share this script, and moves an
 * icon to mark the current level. Start places the icon for the level already in effect, and a
 * click picks the level from the button's name.
 */
using UnityEngine;

public class quality : MonoBehaviour {
	public Texture2D[] MenuItems;
	public GameObject icon;

	void Start(){
		// The icon's vertical inset is -415 minus 30 per level, so level 3 gives -505. A level
		// outside 0 to 5 leaves the icon where it is.
		int level = QualitySettings.GetQualityLevel();
		if (level == 0)
			icon.guiTexture.pixelInset = new Rect(-150f, -415f, 80f, 40f);
		else if (level == 1)
			icon.guiTexture.pixelInset = new Rect(-150f, -445f, 80f, 40f);
		else if (level == 2)
			icon.guiTexture.pixelInset = new Rect(-150f, -475f, 80f, 40f);
		else if (level == 3)
			icon.guiTexture.pixelInset = new Rect(-150f, -505f, 80f, 40f);
		else if (level == 4)
			icon.guiTexture.pixelInset = new Rect(-150f, -535f, 80f, 40f);
		else if (level == 5)
			icon.guiTexture.pixelInset = new Rect(-150f, -565f, 80f, 40f);	
	}

	/// <summary>
	/// MenuItems[0] is the normal texture and MenuItems[1] is the hover texture.
	/// </summary>
	void OnMouseExit(){
        guiTexture.texture = MenuItems[0];
    }
	void OnMouseEnter(){
        guiTexture.texture = MenuItems[1];
    }
	void OnMouseDown(){
		// Button names map to levels 0 through 5 in order from Fastest to Fantastic, and each uses
		// the same inset that Start uses for that level.
		if (gameObject.name == "Fastest"){
			QualitySettings.SetQualityLevel(0);
			icon.guiTexture.pixelInset = new Rect(-150f, -415f, 80f, 40f);
		}
		else if (gameObject.name == "Fast"){
			QualitySettings.SetQualityLevel(1);
			icon.guiTexture.pixelInset = new Rect(-150f, -445f, 80f, 40f);
		}
		else if (gameObject.name == "Simple"){
			QualitySettings.SetQualityLevel(2);
			icon.guiTexture.pixelInset = new Rect(-150f, -475f, 80f, 40f);
		}
		else if (gameObject.name == "Good"){
			QualitySettings.SetQualityLevel(3);
			icon.guiTexture.pixelInset = new Rect(-150f, -505f, 80f, 40f);
		}
		else if (gameObject.name == "Beautiful"){
			QualitySettings.SetQualityLevel(4);
			icon.guiTexture.pixelInset = new Rect(-150f, -535f, 80f, 40f);
		}
		else if (gameObject.name == "Fantastic"){
			QualitySettings.SetQualityLevel(5);	
			icon.guiTexture.pixelInset = new Rect(-150f, -565f, 80f, 40f);
		}
	}
}
