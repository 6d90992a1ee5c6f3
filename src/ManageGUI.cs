/*
 * Greys out or restores the on-screen GUIText labels and GUITexture swatches for the bark controls
 * and the foliage controls, depending on which plant part is being edited. The chosen mode is
 * stored in the static WhichGUIOn, which NewMaterial reads to decide the hover cursor. The static
 * UsingMat1 and UsingMat4 flags, set by NewMaterial.ChangeTexture, decide whether the bark scale
 * label stays grey even while bark editing is active.
 */
using UnityEngine;

public class ManageGUI : MonoBehaviour {
	
	public GameObject barkhue;
	public GameObject barktexture;
	public GameObject barkscale;
	public GameObject barkbrightness;
	
	public GameObject foliagehue;
	public GameObject foliagebrightness;
	
	/// <summary>
	/// Holds the last argument to TurnOffOn that was FoliageOnly, SkinOnly or AllOn; any other
	/// argument leaves it unchanged, and it starts as null.
	/// </summary>
	public static string WhichGUIOn;
	
	public static bool UsingMat1 = false;
	public static bool UsingMat4 = false;

	// Update is called once per frame
	void Update () {
	
	
	
	}
	
	
	/// <summary>
	/// The three if blocks are independent, not else-if, so later blocks override earlier ones:
	/// with SkinOnly the first else sets bark scale amber, then the SkinOnly block greys it again
	/// if Mat1 or Mat4 is in use.
	/// </summary>
	void TurnOffOn (string whichpart) {
	// build the part of the GUI that is turned off
		if (whichpart == "FoliageOnly") {	
			
			WhichGUIOn = "FoliageOnly";
			barkhue.GetComponent <GUIText> ().color = Color.gray;
			
		
				// Assumes barkhue has at least six children and barktexture at least twelve;
				// GetChild throws for an index past the last child.
				for (int i = 0; i < 6; i++) {
					barkhue.transform.GetChild (i).GetComponent <GUIText> ().color = Color.gray;
				}
				
				barktexture.GetComponent <GUIText> ().color = Color.gray;
				
				for (int i = 0; i < 12; i++) {
					// Greyed swatches keep their tint but drop to alpha 40, against 128 when
					// enabled, so they look faded rather than hidden.
					barktexture.transform.GetChild (i).GetComponent <GUITexture> ().color = new Color32 (128, 128, 128, 40);
				}
			
				barkscale.GetComponent <GUIText> ().color = Color.gray;
			
				barkbrightness.GetComponent <GUIText> ().color = Color.gray;
		}
		else {
			barkhue.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);
			
		
				for (int i = 0; i < 6; i++) {
					barkhue.transform.GetChild (i).GetComponent <GUIText> ().color = Color.white;
				}
				
				barktexture.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);
				
				for (int i = 0; i < 12; i++) {
					barktexture.transform.GetChild (i).GetComponent <GUITexture> ().color = new Color32 (128, 128, 128, 128);
				}
			
				barkscale.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);
			
				barkbrightness.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);	
		}


		if (whichpart == "SkinOnly") {	

			WhichGUIOn = "SkinOnly";
			foliagehue.GetComponent <GUIText> ().color = Color.gray;
			
		
				for (int i = 0; i < 6; i++) {
					foliagehue.transform.GetChild (i).GetComponent <GUIText> ().color = Color.gray;
				}

				foliagebrightness.GetComponent <GUIText> ().color = Color.gray;

				if (UsingMat1 || UsingMat4) {
					barkscale.GetComponent <GUIText> ().color = Color.gray;

				}


				else
					barkscale.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);
		}
		else {
			foliagehue.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);
			
		
				for (int i = 0; i < 6; i++) {
					foliagehue.transform.GetChild (i).GetComponent <GUIText> ().color = Color.white;
				}
			
				foliagebrightness.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);
		}
		
		
		
		// AllOn repeats what both else branches already did, then applies the Mat1/Mat4 rule to
		// bark scale.
		if (whichpart == "AllOn") {

			WhichGUIOn = "AllOn";
			barkhue.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);
			
		
				for (int i = 0; i < 6; i++) {
					barkhue.transform.GetChild (i).GetComponent <GUIText> ().color = Color.white;
				}
				
				barktexture.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);
				
				for (int i = 0; i < 12; i++) {
					barktexture.transform.GetChild (i).GetComponent <GUITexture> ().color = new Color32 (128, 128, 128, 128);
				}
			
			
				if (UsingMat1 || UsingMat4) {
					barkscale.GetComponent <GUIText> ().color = Color.gray;

				}
				else
				barkscale.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);
			
			
				barkbrightness.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);

		
			foliagehue.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);
			
		
				for (int i = 0; i < 6; i++) {
					foliagehue.transform.GetChild (i).GetComponent <GUIText> ().color = Color.white;
				}
			
				foliagebrightness.GetComponent <GUIText> ().color = new Color32 (255, 196, 0, 255);
		}		
	}
}
