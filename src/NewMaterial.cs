/*
 * Each instance is one clickable material swatch. BasicMaterial picks which bark texture it holds,
 * and Part selects the target plant part. A click then sends the texture to that part's Parameters
 * through ChangeTexture, which also updates the Mat1/Mat4 flags in ManageGUI and the bark scale
 * label colour.
 */
using UnityEngine;

public class NewMaterial : MonoBehaviour {

	public Texture2D bark;
	public Texture2D eggplant;
	public Texture2D palmwood;
	public Texture2D bark1;
	public Texture2D capsules;
	public Texture2D crystal;
	public Texture2D spikes;
	public Texture2D nortree;
	public Texture2D desert;
	public Texture2D brom;
	public Texture2D melon;
	public Texture2D mystery;

	public string partNumber;

	Parameters para;
	
	public Texture2D hand;
	CursorMode mode = CursorMode.Auto;
	
	private string whichpart;
	
	public GameObject barkscale;
	
	
	void Start () {
		// An empty partNumber makes clicks do nothing until Part has been called.
		partNumber = string.Empty;
	}
	
	void Update () {
	
	}	
/// <summary>
/// Only the swatch named Mat1 changes its texture; an unrecognised material name leaves bark as it
/// was.
/// </summary>
public void BasicMaterial (string material) {
		//this gets called from the GUI manager
		
		//only assign the plant part bark repository
		
		if (gameObject.name == "Mat1") {
			
			if (material == "eggplant") {
				bark = eggplant;
			}
			else if (material == "palmwood") 
				bark = palmwood;
			else if (material == "bark1")
				bark = bark1;
			else if (material == "capsule")
				bark = capsules;
			else if (material == "crystal")
				bark = crystal;
			else if (material == "spikes")
				bark = spikes;
			else if (material == "nortree")
				bark = nortree;
			else if (material == "desert")
				bark = desert;
			else if (material == "brom")
				bark = brom;
			else if (material == "melon")
				bark = melon;
			else if (material == "mystery")
				bark = mystery;
		
		}
	
	}
	
	
	public void Part (string partname) {
		
		partNumber = partname;
		// GameObject.Find needs an active object with exactly this name that carries a Parameters
		// component.
		para = GameObject.Find (partname).GetComponent <Parameters>();
		whichpart = GameObject.Find (partname).transform.GetChild (0).name;
		
	}
	
	
	void OnMouseDown () {

		if (partNumber != string.Empty) {
			ChangeTexture ();
		}
	}


	public void ChangeTexture () {
		//called from the GUI Manager
		para.NewTexture (bark, gameObject.name);


		// At most one of the two flags is true afterwards; a swatch with any other name clears
		// both.
		if (gameObject.name == "Mat1") {
			ManageGUI.UsingMat1 = true;
		}
		else
			ManageGUI.UsingMat1 = false;

		if (gameObject.name == "Mat4") {
			ManageGUI.UsingMat4 = true;
		}
		else
			ManageGUI.UsingMat4 = false;

		if (gameObject.name == "Mat1" || gameObject.name == "Mat4") {
			barkscale.GetComponent <GUIText>().color = Color.gray;
		}
		else
			barkscale.GetComponent <GUIText>().color = new Color32(255, 196, 0, 255);


	}
	
	
	void OnMouseEnter () {
		// No hand cursor appears while ManageGUI is in FoliageOnly mode, though OnMouseDown still
		// works.
		if (ManageGUI.WhichGUIOn != "FoliageOnly")
			Cursor.SetCursor (hand, Vector2.zero, mode);


	}


	void OnMouseExit () {

		Cursor.SetCursor (null, Vector2.zero, mode);

	}


}
