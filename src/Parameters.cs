// QUICK GUIDE TO WHERE CODE REFERS TO PIECES OF OTHER CODE:
// 1. I need angleValue so that you can drag the part around and have the number
//	   on the slideBar update to say where it is now.
// 2. I need brightValue so that you can drag the part around and have the number
//	   on the slideBar update to say where it is now.
// 3. I need stemMaterial to store Mat1 or Mat4 so that when the parts are loaded
// up, the materials are set properly.

using UnityEngine;

/// <summary>
/// Per-part editing component: it stores the slider values for one placed part, which are size,
/// angle, texture scale and two brightness values, and applies them to that part's materials. It
/// also swaps in hover textures and restores them afterwards, and when the part is clicked it loads
/// its values and its name into the shared GUI objects. Every per-part branch keys on the name of
/// the first child (GetChild(0)), so that child must exist and carry one of the names tested below.
/// </summary>
public class Parameters : MonoBehaviour
{
	/// <summary>
	/// Raw slider value from the last ChangeSize call, before the per-part multiplier; OnMouseDown
	/// hands this unscaled number back to the size slider.
	/// </summary>
	public float sizeValue;
	public float angleValue;
	/// <summary>
	/// Cursor image shown while the pointer is over the part.
	/// </summary>
	public Texture2D hand;
	/// <summary>
	/// Overlay texture put on foliage materials while hovering, in place of the leaf texture.
	/// </summary>
	public Texture2D holes;
	public Texture2D palm;
	public Texture2D palmwood;
	public Texture2D flower;
	public Texture2D eggplant;
	public Texture2D stemwithknobs;
	public Texture2D capsules;
	public Texture2D crystal;
	public Texture2D spikes;
	public Texture2D nortree;
	public Texture2D nortreeleaf;
	public Texture2D fernAside;
	public Texture2D fernBside;		
	public Texture2D desert;
	public Texture2D brom;
	public Texture2D melon;
	public Texture2D mystery;
	/// <summary>
	/// Texture put on skin materials while hovering.
	/// </summary>
	public Texture2D white;
	/// <summary>
	/// Last texture passed to NewTexture; OnMouseExit restores it instead of the part's default
	/// once ChangeTextureCalled is true.
	/// </summary>
	private Texture2D currentTexture;
	/// <summary>
	/// Never assigned in this class, so it keeps the enum's default value, CursorMode.Auto.
	/// </summary>
	private CursorMode mode;
	private Color currentColor;
	/// <summary>
	/// Last value given to TexScale, stored so OnMouseDown can return it to the texture slider.
	/// </summary>
	public float textureScale;
	/// <summary>
	/// Foliage-slider value, kept even when a hover blocks the material write, so OnMouseExit can
	/// reapply the latest value.
	/// </summary>
	public float brightValue;
	public float brightValueB;
	/// <summary>
	/// Selects the colour ChangeBrightness builds; "red", "blue", "yellow", "green" and "purple"
	/// are recognised, and any other value, null included, gives grey.
	/// </summary>
	public string hue;
	/// <summary>
	/// Same role for ChangeBrightnessB, but the recognised values carry a "B" suffix, such as
	/// "redB".
	/// </summary>
	public string hueB;
	/// <summary>
	/// Stored as Color32, so each channel assigned from a Color is clamped to 0–1 and held as one
	/// of 256 byte steps before it reaches a material.
	/// </summary>
	private Color32 brightness;
	private Color32 brightnessB;
	/// <summary>
	/// "Mat1" changes how TexScale and SavedTexture behave, and OnMouseDown copies this value into
	/// the static ManageGUI flags.
	/// </summary>
	public string stemMaterial;
	/// <summary>
	/// True between OnMouseEnter and OnMouseExit; while it is set, both brightness methods skip the
	/// material write, so the hover look is not overwritten.
	/// </summary>
	private bool MouseOverPart = false;
	/// <summary>
	/// One field per highlight marker. Start fills only the group that matches this part's
	/// grandparent name, and OnMouseDown reads only that same group, so the other fields stay null.
	/// </summary>
	private GameObject t1Highlight;
	private GameObject t2Highlight;
	private GameObject t3Highlight;
	private GameObject t4Highlight;
	private GameObject t5Highlight;
	private GameObject s1Highlight;
	private GameObject s2Highlight;
	private GameObject s3Highlight;
	private GameObject s4Highlight;
	private GameObject s5Highlight;
	private GameObject s6Highlight;
	private GameObject s7Highlight;
	private GameObject tu1Highlight;
	private GameObject tu2Highlight;
	private GameObject tu3Highlight;
	private GameObject tu4Highlight;
	private GameObject tu5Highlight;
	private GameObject tu6Highlight;
	private GameObject te1Highlight;
	private GameObject te2Highlight;
	private GameObject te3Highlight;
	private GameObject te4Highlight;
	private GameObject te5Highlight;
	private GameObject c1Highlight;
	private GameObject c2Highlight;
	private GameObject c3Highlight;
	private GameObject c4Highlight;
	private GameObject c5Highlight;
	private GameObject bt1Highlight;
	private GameObject bt2Highlight;
	private GameObject bt3Highlight;
	private GameObject bt4Highlight;
	private GameObject bt5Highlight;
	private GameObject bt6Highlight;
	private GameObject bt7Highlight;
	/// <summary>
	/// Set by NewTexture and never cleared here; once it is true, OnMouseExit restores
	/// currentTexture rather than the default texture field.
	/// </summary>
	public bool ChangeTextureCalled = false;
	/// <summary>
	/// The "PartSize" object, which holds the HSlider, ManageGUI, DeletePart and ClearHighlighting
	/// components that OnMouseDown drives.
	/// </summary>
	private GameObject partSize;
	
	
	/// <summary>
	/// Caches the scene objects OnMouseDown needs. GameObject.Find returns only active objects, so
	/// each highlight marker and "PartSize" must be active when Start runs.
	/// </summary>
	void Start()
	{
		// The part sits two levels below a group object (group / slot / part); the group's name
		// chooses which set of highlight markers to look up.
		if(transform.parent.parent.name == "Tree")
		{
			t1Highlight = GameObject.Find("T1Highlight");
			t2Highlight = GameObject.Find("T2Highlight");
			t3Highlight = GameObject.Find("T3Highlight");
			t4Highlight = GameObject.Find("T4Highlight");
			t5Highlight = GameObject.Find("T5Highlight");
		}
		if(transform.parent.parent.name == "Sphere")
		{
			s1Highlight = GameObject.Find("S1Highlight");
			s2Highlight = GameObject.Find("S2Highlight");
			s3Highlight = GameObject.Find("S3Highlight");
			s4Highlight = GameObject.Find("S4Highlight");
			s5Highlight = GameObject.Find("S5Highlight");
			s6Highlight = GameObject.Find("S6Highlight");
			s7Highlight = GameObject.Find("S7Highlight");
		}
		if(transform.parent.parent.name == "Tube")
		{
			tu1Highlight = GameObject.Find("TU1Highlight");
			tu2Highlight = GameObject.Find("TU2Highlight");
			tu3Highlight = GameObject.Find("TU3Highlight");
			tu4Highlight = GameObject.Find("TU4Highlight");
			tu5Highlight = GameObject.Find("TU5Highlight");
			tu6Highlight = GameObject.Find("TU6Highlight");
		}
		if(transform.parent.parent.name == "Teeth")
		{
			te1Highlight = GameObject.Find("TE1Highlight");
			te2Highlight = GameObject.Find("TE2Highlight");
			te3Highlight = GameObject.Find("TE3Highlight");
			te4Highlight = GameObject.Find("TE4Highlight");
			te5Highlight = GameObject.Find("TE5Highlight");
		}
		if(transform.parent.parent.name == "Curve")
		{
			c1Highlight = GameObject.Find("C1Highlight");
			c2Highlight = GameObject.Find("C2Highlight");
			c3Highlight = GameObject.Find("C3Highlight");
			c4Highlight = GameObject.Find("C4Highlight");
			c5Highlight = GameObject.Find("C5Highlight");
		}
		if(transform.parent.parent.name == "BigTrunk")
		{
			bt1Highlight = GameObject.Find("BT1Highlight");
			bt2Highlight = GameObject.Find("BT2Highlight");
			bt3Highlight = GameObject.Find("BT3Highlight");
			bt4Highlight = GameObject.Find("BT4Highlight");
			bt5Highlight = GameObject.Find("BT5Highlight");
			bt6Highlight = GameObject.Find("BT6Highlight");
			bt7Highlight = GameObject.Find("BT7Highlight");
		}
		// Looked up for every part, whichever group it belongs to.
		partSize = GameObject.Find("PartSize");
	}
	
	void Update()
    {  		
    }
	
	/// <summary>
	/// Foliage brightness: builds a colour from the slider value and the hue, then writes it to the
	/// foliage material of the current part type. For example, hue "yellow" with 0.8 gives (0.8,
	/// 0.8, 0, 1), and an unknown hue with 0.8 gives grey (0.8, 0.8, 0.8, 1).
	/// </summary>
	public void ChangeBrightness(float slidevalue)
	{	
		// Stored before the hover check, so the value survives even when the write below is
		// skipped.
		brightValue = slidevalue;
		if(hue == "red"){ brightness = new Color(slidevalue, 0.0f, 0.0f, 1.00f); }
		else if(hue == "blue"){ brightness = new Color(0.0f, 0.0f, slidevalue, 1.00f); }
		else if(hue == "yellow"){ brightness = new Color(slidevalue, slidevalue, 0.0f, 1.00f); }
		else if(hue == "green"){ brightness = new Color(0.0f, slidevalue, 0.0f, 1.00f); }
 		else if(hue == "purple"){ brightness = new Color(slidevalue, 0.0f, slidevalue, 1.00f); }
		else { brightness = new Color(slidevalue, slidevalue, slidevalue, 1.00f); }
 		// Which material counts as foliage depends on the part: palm and nortree use slot 1,
 		// flower and capsule use slot 0, fern uses both, and stemwithknobs and spikes use a named
 		// child object. Any other part name changes nothing.
 		if(transform.GetChild(0).name == "palm" & !MouseOverPart) 
		{
			transform.GetChild(0).renderer.materials[1].color = brightness;
		}
		else if(transform.GetChild(0).name == "flower" & !MouseOverPart)
		{			
			transform.GetChild(0).renderer.materials[0].color = brightness;
		}
		else if(transform.GetChild(0).name == "stemwithknobs" & !MouseOverPart)
		{
			// Named child path; "Revo" takes this colour while "Tree" is coloured by
			// ChangeBrightnessB.
			transform.Find("stemwithknobs/Revo").renderer.material.color = brightness;
		}
		else if(transform.GetChild(0).name == "capsule" & !MouseOverPart)
		{
			// capsule's materials[0] is also written by ChangeBrightnessB, so whichever method ran
			// last sets the colour.
			transform.GetChild(0).renderer.materials[0].color = brightness;
		}		
		else if(transform.GetChild(0).name == "spikes" & !MouseOverPart)
		{
			transform.Find("spikes/Leaf").renderer.material.color = brightness;
		}		
		else if(transform.GetChild(0).name == "nortree" & !MouseOverPart)
		{
			transform.GetChild(0).renderer.materials[1].color = brightness;
		}	
		else if(transform.GetChild(0).name == "fern" & !MouseOverPart)
		{
			transform.GetChild(0).renderer.materials[0].color = brightness;
			transform.GetChild(0).renderer.materials[1].color = brightness;
		}	
	}
	
		
	/// <summary>
	/// Skin brightness: the same colour rule as ChangeBrightness, but it reads hueB and writes the
	/// skin material, which is slot 0 or the "Tree" child. It covers a different set of part names
	/// than the foliage method; flower and fern are not among them.
	/// </summary>
	public void ChangeBrightnessB(float slidevalue)
	{	
		brightValueB = slidevalue;
		// Hue values here carry a "B" suffix; plain "red" falls through to grey.
		if(hueB == "redB"){ brightnessB = new Color(slidevalue, 0.0f, 0.0f, 1.00f); }
		else if(hueB == "blueB"){ brightnessB = new Color(0.0f, 0.0f, slidevalue, 1.00f); }
		else if(hueB == "yellowB"){ brightnessB = new Color(slidevalue, slidevalue, 0.0f, 1.00f); }
		else if(hueB == "greenB"){ brightnessB = new Color(0.0f, slidevalue, 0.0f, 1.00f); }
 		else if(hueB == "purpleB"){ brightnessB = new Color(slidevalue, 0.0f, slidevalue, 1.00f); }
		else { brightnessB = new Color(slidevalue, slidevalue, slidevalue, 1.00f); }
		
		// palm and nortree use slot 0 for skin, while their foliage is in slot 1.
		if(transform.GetChild(0).name == "palm" & !MouseOverPart) 
		{
			transform.GetChild(0).renderer.materials[0].color = brightnessB;
		}
		else if(transform.GetChild(0).name == "eggplant" & !MouseOverPart) 
		{
			transform.GetChild(0).renderer.materials[0].color = brightnessB;
			currentColor = brightnessB;
		}
		else if(transform.GetChild(0).name == "stemwithknobs" & !MouseOverPart)
		{
			transform.Find("stemwithknobs/Tree").renderer.material.color = brightnessB;
			currentColor = brightnessB;
		}
		else if(transform.GetChild(0).name == "capsule" & !MouseOverPart)
		{
			transform.GetChild(0).renderer.materials[0].color = brightnessB;
			currentColor = brightnessB;
		}
		else if(transform.GetChild(0).name == "crystal" & !MouseOverPart)
		{
			transform.GetChild(0).renderer.materials[0].color = brightnessB;
			currentColor = brightnessB;
		}
		else if(transform.GetChild(0).name == "spikes" & !MouseOverPart)
		{
			transform.Find("spikes/Tree").renderer.material.color = brightnessB;
			currentColor = brightnessB;
		}
		else if(transform.GetChild(0).name == "nortree" & !MouseOverPart)
		{
			transform.GetChild(0).renderer.materials[0].color = brightnessB;
		}
		else if(transform.GetChild(0).name == "desert" & !MouseOverPart)
		{
			transform.GetChild(0).renderer.materials[0].color = brightnessB;
			currentColor = brightnessB;
		}
		else if(transform.GetChild(0).name == "brom" & !MouseOverPart)
		{
			transform.GetChild(0).renderer.material.color = brightnessB;
			currentColor = brightnessB;
		}
		else if(transform.GetChild(0).name == "melon" & !MouseOverPart)
		{
			transform.GetChild(0).renderer.materials[0].color = brightnessB;
			currentColor = brightnessB;
		}
		else if(transform.GetChild(0).name == "mystery" & !MouseOverPart)
		{
			transform.GetChild(0).renderer.materials[0].color = brightnessB;
			currentColor = brightnessB;
		}
		 	
		
	}
	
	
	/// <summary>
	/// Rotates the part about its local Z axis only; the X and Y rotation is reset to 0 on every
	/// call.
	/// </summary>
	public void Angles(float slidevalue)
	{
		angleValue = slidevalue;
		transform.localEulerAngles = new Vector3(0, 0, slidevalue); 
	}
	
	/// <summary>
	/// Stores the raw value, then scales the part uniformly by a per-part multiplier: flower and
	/// fern use 7, and every other listed part uses 3. For example, 0.5 gives a local scale of 3.5
	/// for flower and 1.5 for palm. For an unlisted name the scale is left as it is, though
	/// sizeValue is still stored.
	/// </summary>
	public void ChangeSize(float slidevalue)
	{
		sizeValue = slidevalue;
		if(transform.GetChild(0).name == "flower") 
		{
			// The multiplied value overwrites the parameter, so sizeValue (set above) is the only
			// record of the slider position.
			slidevalue = slidevalue *7;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);	
		}
		else if(transform.GetChild(0).name == "palm") 
		{
			slidevalue = slidevalue *3;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);	
		}		
		else if(transform.GetChild(0).name == "eggplant") 
		{
			slidevalue = slidevalue *3;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);	
		}
		else if(transform.GetChild(0).name == "stemwithknobs")
		{
			slidevalue = slidevalue *3;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);	
		}
		else if(transform.GetChild(0).name == "capsule")
		{
			slidevalue = slidevalue *3;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);
		}
		else if(transform.GetChild(0).name == "crystal")
		{
			slidevalue = slidevalue *3;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);
		}
		else if(transform.GetChild(0).name == "spikes")
		{
			slidevalue = slidevalue *3;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);
		}		
		else if(transform.GetChild(0).name == "nortree")
		{
			slidevalue = slidevalue *3;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);
		}
		else if(transform.GetChild(0).name == "fern") 
		{
			slidevalue = slidevalue *7;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);	
		}
		else if(transform.GetChild(0).name == "desert")
		{
			slidevalue = slidevalue *3;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);
		}
		else if(transform.GetChild(0).name == "brom")
		{
			slidevalue = slidevalue *3;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);
		}
		else if(transform.GetChild(0).name == "melon")
		{
			slidevalue = slidevalue *3;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);
		}
		else if(transform.GetChild(0).name == "mystery")
		{
			slidevalue = slidevalue *3;
			transform.localScale = new Vector3(slidevalue, slidevalue, slidevalue);
		}		
	}

	/// <summary>
	/// Applies a chosen texture to the part's skin material or materials, and records the texture
	/// and its material key so that hover exit and TexScale follow the choice. flower and fern have
	/// no branch here, so only the recorded fields change for them.
	/// </summary>
	public void NewTexture(Texture2D wood, string mat)
	{
		// From here on OnMouseExit restores currentTexture instead of the built-in default.
		ChangeTextureCalled = true;
		stemMaterial = mat;
		currentTexture = wood;
		if(transform.GetChild(0).name == "palm") 
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = wood;	
		}
		else if(transform.GetChild(0).name == "eggplant") 
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = wood;	
		}
		else if(transform.GetChild(0).name == "stemwithknobs")
		{
			// Both child meshes get the same texture; hover later swaps only GetChild(1) of this
			// part.
			transform.Find("stemwithknobs/Tree").renderer.material.mainTexture = wood;
			transform.Find("stemwithknobs/Revo").renderer.material.mainTexture = wood;
		}
		else if(transform.GetChild(0).name == "capsule")
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = wood;
		}
		else if(transform.GetChild(0).name == "crystal")
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = wood;
		}
		else if(transform.GetChild(0).name == "spikes")
		{
			transform.Find("spikes/Tree").renderer.material.mainTexture = wood;
			transform.Find("spikes/Leaf").renderer.material.mainTexture = wood;
		}		
		else if(transform.GetChild(0).name == "nortree")
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = wood;
		}	
		else if(transform.GetChild(0).name == "desert")
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = wood;
		}	
		else if(transform.GetChild(0).name == "brom")
		{
			transform.GetChild(0).renderer.material.mainTexture = wood;
		}	
		else if(transform.GetChild(0).name == "melon")
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = wood;
		}
		else if(transform.GetChild(0).name == "mystery")
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = wood;
		}
				
	}
	
	/// <summary>
	/// Reapplies a stored texture by the name of its GUI object, such as "Mat1". For Mat1 it first
	/// selects the part-specific base material on that object and sets the static UsingMat1 flag,
	/// then asks the same object to apply its texture.
	/// </summary>
	public void SavedTexture(string WhichTex)
	{
		// An empty name means no texture was stored, and nothing happens.
		if(WhichTex != string.Empty)
		{
			// With "&" both sides are always evaluated; the branch needs both the name "Mat1" and
			// a matching part.
			if(WhichTex == "Mat1" & transform.GetChild(0).name == "eggplant") 
			{
				GameObject.Find(WhichTex).GetComponent<NewMaterial>().BasicMaterial("eggplant");	
				ManageGUI.UsingMat1 = true;
			}
			else if(WhichTex == "Mat1" & transform.GetChild(0).name == "stemwithknobs")
			{
				GameObject.Find(WhichTex).GetComponent<NewMaterial>().BasicMaterial("bark1");
				ManageGUI.UsingMat1 = true;
			}		
			else if(WhichTex == "Mat1" & transform.GetChild(0).name == "palm")
			{
				GameObject.Find(WhichTex).GetComponent<NewMaterial>().BasicMaterial("palmwood");
				ManageGUI.UsingMat1 = true;
			}
			else if(WhichTex == "Mat1" & transform.GetChild(0).name == "capsule")
			{
				GameObject.Find(WhichTex).GetComponent<NewMaterial>().BasicMaterial("capsule");
				ManageGUI.UsingMat1 = true;
			}			
			else if(WhichTex == "Mat1" & transform.GetChild(0).name == "crystal")
			{
				GameObject.Find(WhichTex).GetComponent<NewMaterial>().BasicMaterial("crystal");
				ManageGUI.UsingMat1 = true;
			}
			else if(WhichTex == "Mat1" & transform.GetChild(0).name == "spikes")
			{
				GameObject.Find(WhichTex).GetComponent<NewMaterial>().BasicMaterial("spikes");
				ManageGUI.UsingMat1 = true;
			}	
			else if(WhichTex == "Mat1" & transform.GetChild(0).name == "nortree")
			{
				GameObject.Find(WhichTex).GetComponent<NewMaterial>().BasicMaterial("nortree");
				ManageGUI.UsingMat1 = true;
			}
			else if(WhichTex == "Mat1" & transform.GetChild(0).name == "desert")
			{
				GameObject.Find(WhichTex).GetComponent<NewMaterial>().BasicMaterial("desert");
				ManageGUI.UsingMat1 = true;
			}
			else if(WhichTex == "Mat1" & transform.GetChild(0).name == "brom")
			{
				GameObject.Find(WhichTex).GetComponent<NewMaterial>().BasicMaterial("brom");
				ManageGUI.UsingMat1 = true;
			}
			else if(WhichTex == "Mat1" & transform.GetChild(0).name == "melon")
			{
				GameObject.Find(WhichTex).GetComponent<NewMaterial>().BasicMaterial("melon");
				ManageGUI.UsingMat1 = true;
			}
			else if(WhichTex == "Mat1" & transform.GetChild(0).name == "mystery")
			{
				GameObject.Find(WhichTex).GetComponent<NewMaterial>().BasicMaterial("mystery");
				ManageGUI.UsingMat1 = true;
			}
			else 
			{
				// Reached for any name other than Mat1, and also for Mat1 on a part with no
				// branch, such as flower or fern.
				ManageGUI.UsingMat1 = false;
			}
			// Runs in every non-empty case, after the base material and flag have been set above.
			GameObject.Find(WhichTex).GetComponent<NewMaterial>().ChangeTexture();
		}
	}
	
	/// <summary>
	/// Sets texture tiling on the skin material. Mat1 textures are held at 1×1 whatever the slider
	/// says; any other material tiles by the slider value on both axes. For example, scale 2 on a
	/// nortree with "Mat4" gives tiling (2, 2), but with "Mat1" it stays (1, 1).
	/// </summary>
	public void TexScale(float scale)
	{
		textureScale = scale;
		if(transform.GetChild(0).name == "eggplant" & stemMaterial == "Mat1") 
		{
			transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(1.00f, 1.00f);
		}
		else if(transform.GetChild(0).name == "palm" & stemMaterial == "Mat1") 
		{
			transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(1.00f, 1.00f);
		}		
		else if(transform.GetChild(0).name == "capsule" & stemMaterial == "Mat1")
		{
			transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(1.00f, 1.00f);
		}
		else if(transform.GetChild(0).name == "crystal" & stemMaterial == "Mat1")
		{
			transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(1.00f, 1.00f);
		}	
		else if(transform.GetChild(0).name == "stemwithknobs")
		{
			// stemwithknobs, spikes and nortree decide between Mat1 and the others inside their
			// own branch, so they never reach the final else.
			if(stemMaterial == "Mat1")
			{
				transform.Find("stemwithknobs/Tree").renderer.material.mainTextureScale = new Vector2(1.00f, 1.00f);
				transform.Find("stemwithknobs/Revo").renderer.material.mainTextureScale = new Vector2(1.00f, 1.00f);
			}
			else
			{
				transform.Find("stemwithknobs/Tree").renderer.material.mainTextureScale = new Vector2(scale, scale);
				transform.Find("stemwithknobs/Revo").renderer.material.mainTextureScale = new Vector2(scale, scale);
			}
		}
		else if(transform.GetChild(0).name == "spikes")
		{
			if(stemMaterial == "Mat1")
			{
				transform.Find("spikes/Tree").renderer.material.mainTextureScale = new Vector2(1.00f, 1.00f);
				transform.Find("spikes/Leaf").renderer.material.mainTextureScale = new Vector2(1.00f, 1.00f);
			}
			else
			{
				transform.Find("spikes/Tree").renderer.material.mainTextureScale = new Vector2(scale, scale);
				transform.Find("spikes/Leaf").renderer.material.mainTextureScale = new Vector2(scale, scale);
			}
		}		
		else if(transform.GetChild(0).name == "nortree")
		{
			if(stemMaterial == "Mat1")
			{
				transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(1.00f, 1.00f);
			}
			else
			{
				transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(scale, scale);
			}
		}	
		else if(transform.GetChild(0).name == "desert" & stemMaterial == "Mat1") 
		{
			transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(1.00f, 1.00f);
		}
		else if(transform.GetChild(0).name == "brom" & stemMaterial == "Mat1") 
		{
			transform.GetChild(0).renderer.material.mainTextureScale = new Vector2(1.00f, 1.00f);
		}		
		else if(transform.GetChild(0).name == "melon" & stemMaterial == "Mat1") 
		{
			transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(1.00f, 1.00f);
		}
		else if(transform.GetChild(0).name == "mystery" & stemMaterial == "Mat1") 
		{
			// A Y tiling of -1 flips this texture vertically.
			transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(1.00f, -1.00f);
		}
		else{ transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(scale, scale); }
	}
	

		
	/// <summary>
	/// Selecting a part: it loads this part's stored values into the sliders, registers the part
	/// name with every GUI control that edits it, sets which control groups and labels are shown,
	/// and turns on only this part's slot highlight.
	/// </summary>
	void OnMouseDown()
	{
		// The slider object is told which part it now edits before its values are set.
		partSize.GetComponent<HSlider>().Part(gameObject.name);
		partSize.GetComponent<HSlider>().angleSliderValue = angleValue;
		partSize.GetComponent<HSlider>().texSliderValue = textureScale;
		partSize.GetComponent<HSlider>().sizeSliderValue = sizeValue;
		partSize.GetComponent<HSlider>().brightnessSliderValue = brightValue;
		partSize.GetComponent<HSlider>().brightnessSliderValueB = brightValueB;
		// Every child under FoliageHue and BarkHue is expected to carry a Hue or HueB component.
		GameObject HueLevel = GameObject.Find("FoliageHue");
		foreach(Transform child in HueLevel.transform)
		{
			child.GetComponent<Hue>().Part(gameObject.name);
		}
		GameObject HueLevelB = GameObject.Find("BarkHue");
		foreach(Transform child in HueLevelB.transform)
		{
			child.GetComponent<HueB>().Part(gameObject.name);
		}		
		partSize.GetComponent<DeletePart>().part = gameObject.name;	
		// Enables every control first; part branches below narrow this to "SkinOnly" or
		// "FoliageOnly" where needed.
		partSize.GetComponent<ManageGUI>().SendMessage("TurnOffOn", "AllOn");
		// Default labels are set before the part branches, so labels changed for a two-skin part
		// are undone when a different part is selected.
		GameObject.Find("FoliageHue").GetComponent<GUIText>().text = "Foliage color";
		GameObject.Find("BarkHue").GetComponent<GUIText>().text = "Skin color";
		GameObject.Find("FoliageBrightness").GetComponent<GUIText>().text = "Foliage brightness";
		GameObject.Find("BarkBrightness").GetComponent<GUIText>().text = "Skin brightness";
		// Only samples are cleared here; slot highlights are handled at the end of this method.
		partSize.GetComponent<ClearHighlighting>().OnlyClearSamples();
		// Both flags follow this part's own texture, not the part selected before.
		ManageGUI.UsingMat1 = stemMaterial == "Mat1";
		ManageGUI.UsingMat4 = stemMaterial == "Mat4";
		// Each textured part registers itself with every texture button under PartTexture and
		// gives Mat1 its base material key. SendMessage calls BasicMaterial on every MonoBehaviour
		// of the Mat1 object.
		if(transform.GetChild(0).name == "palm") 
		{
			GameObject PartTexture = GameObject.Find("PartTexture");
			foreach(Transform child in PartTexture.transform)
			{
				child.GetComponent<NewMaterial>().Part(gameObject.name);
			}
			// palm sends no narrowing message, so it keeps every control enabled.
			GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage("BasicMaterial", "palmwood");
		}
		else if(transform.GetChild(0).name == "flower") 
		{
			// flower and fern only set the foliage-only mode; they do not register with the
			// texture buttons.
			GameObject.Find("PartSize").GetComponent<ManageGUI>().SendMessage("TurnOffOn", "FoliageOnly");
		}	
		else if(transform.GetChild(0).name == "eggplant") 
		{
			GameObject PartTexture = GameObject.Find("PartTexture");
			foreach(Transform child in PartTexture.transform)
			{
				child.GetComponent<NewMaterial>().Part(gameObject.name);
			}
			// Single-material parts hide the foliage controls.
			GameObject.Find("PartSize").GetComponent<ManageGUI>().SendMessage("TurnOffOn", "SkinOnly");
			GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage("BasicMaterial", "eggplant");
		}		
		else if(transform.GetChild(0).name == "stemwithknobs")
		{
			GameObject PartTexture = GameObject.Find("PartTexture");
			foreach(Transform child in PartTexture.transform)
			{
				child.GetComponent<NewMaterial>().Part(gameObject.name);
			}
			GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage("BasicMaterial", "bark1");
			partSize.GetComponent<ManageGUI>().SendMessage("TurnOffOn", "AllOn");
			// Parts with two skins reuse the foliage controls for their second skin, so the labels
			// are renamed.
			GameObject.Find("FoliageHue").GetComponent<GUIText>().text = "Skin 2 color";
			GameObject.Find("BarkHue").GetComponent<GUIText>().text = "Skin 1 color";
			GameObject.Find("FoliageBrightness").GetComponent<GUIText>().text = "Skin 2 brightness";
			GameObject.Find("BarkBrightness").GetComponent<GUIText>().text = "Skin 1 brightness";
		}
		else if(transform.GetChild(0).name == "capsule")
		{
			GameObject PartTexture = GameObject.Find("PartTexture");
			foreach(Transform child in PartTexture.transform)
			{
				child.GetComponent<NewMaterial>().Part(gameObject.name);
			}
			GameObject.Find("PartSize").GetComponent<ManageGUI>().SendMessage("TurnOffOn", "SkinOnly");
			GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage("BasicMaterial", "capsule");
		}
		else if(transform.GetChild(0).name == "crystal")
		{
			GameObject PartTexture = GameObject.Find("PartTexture");
			foreach(Transform child in PartTexture.transform)
			{
				child.GetComponent<NewMaterial>().Part(gameObject.name);
			}
			GameObject.Find("PartSize").GetComponent<ManageGUI>().SendMessage("TurnOffOn", "SkinOnly");
			GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage("BasicMaterial", "crystal");
		}
		else if(transform.GetChild(0).name == "spikes")
		{
			GameObject PartTexture = GameObject.Find("PartTexture");
			foreach(Transform child in PartTexture.transform)
			{
				child.GetComponent<NewMaterial>().Part(gameObject.name);
			}
			GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage("BasicMaterial", "spikes");
			partSize.GetComponent<ManageGUI>().SendMessage("TurnOffOn", "AllOn");
			GameObject.Find("FoliageHue").GetComponent<GUIText>().text = "Skin 2 color";
			GameObject.Find("BarkHue").GetComponent<GUIText>().text = "Skin 1 color";
			GameObject.Find("FoliageBrightness").GetComponent<GUIText>().text = "Skin 2 brightness";
			GameObject.Find("BarkBrightness").GetComponent<GUIText>().text = "Skin 1 brightness";
		}		
		else if(transform.GetChild(0).name == "nortree")
		{
			GameObject PartTexture = GameObject.Find("PartTexture");
			foreach(Transform child in PartTexture.transform)
			{
				child.GetComponent<NewMaterial>().Part(gameObject.name);
			}
			GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage("BasicMaterial", "nortree");
			partSize.GetComponent<ManageGUI>().SendMessage("TurnOffOn", "AllOn");
			GameObject.Find("FoliageHue").GetComponent<GUIText>().text = "Skin 2 color";
			GameObject.Find("BarkHue").GetComponent<GUIText>().text = "Skin 1 color";
			GameObject.Find("FoliageBrightness").GetComponent<GUIText>().text = "Skin 2 brightness";
			GameObject.Find("BarkBrightness").GetComponent<GUIText>().text = "Skin 1 brightness";
		}
		else if(transform.GetChild(0).name == "fern") 
		{
			GameObject.Find("PartSize").GetComponent<ManageGUI>().SendMessage("TurnOffOn", "FoliageOnly");
		}
		else if(transform.GetChild(0).name == "desert")
		{
			GameObject PartTexture = GameObject.Find("PartTexture");
			foreach(Transform child in PartTexture.transform)
			{
				child.GetComponent<NewMaterial>().Part(gameObject.name);
			}
			GameObject.Find("PartSize").GetComponent<ManageGUI>().SendMessage("TurnOffOn", "SkinOnly");
			GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage("BasicMaterial", "desert");
		}
		else if(transform.GetChild(0).name == "brom")
		{
			GameObject PartTexture = GameObject.Find("PartTexture");
			foreach(Transform child in PartTexture.transform)
			{
				child.GetComponent<NewMaterial>().Part(gameObject.name);
			}
			GameObject.Find("PartSize").GetComponent<ManageGUI>().SendMessage("TurnOffOn", "SkinOnly");
			GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage("BasicMaterial", "brom");
		}
		else if(transform.GetChild(0).name == "melon")
		{
			GameObject PartTexture = GameObject.Find("PartTexture");
			foreach(Transform child in PartTexture.transform)
			{
				child.GetComponent<NewMaterial>().Part(gameObject.name);
			}
			GameObject.Find("PartSize").GetComponent<ManageGUI>().SendMessage("TurnOffOn", "SkinOnly");
			GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage("BasicMaterial", "melon");
		}
		else if(transform.GetChild(0).name == "mystery")
		{
			GameObject PartTexture = GameObject.Find("PartTexture");
			foreach(Transform child in PartTexture.transform)
			{
				child.GetComponent<NewMaterial>().Part(gameObject.name);
			}
			GameObject.Find("PartSize").GetComponent<ManageGUI>().SendMessage("TurnOffOn", "SkinOnly");
			GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage("BasicMaterial", "mystery");
		}
		
		// Within this part's group, exactly the marker whose slot name matches the parent is shown
		// and the others are hidden. If the parent's name matches none of them, every marker in
		// the group is hidden.
		if (transform.parent.parent.name == "Tree")
		{
			if (transform.parent.name == "T1") { t1Highlight.renderer.enabled = true; } else { t1Highlight.renderer.enabled = false; }
			if (transform.parent.name == "T2") { t2Highlight.renderer.enabled = true; } else { t2Highlight.renderer.enabled = false; }
			if (transform.parent.name == "T3") { t3Highlight.renderer.enabled = true; } else { t3Highlight.renderer.enabled = false; }
			if (transform.parent.name == "T4") { t4Highlight.renderer.enabled = true; } else { t4Highlight.renderer.enabled = false; }
			if (transform.parent.name == "T5") { t5Highlight.renderer.enabled = true; } else { t5Highlight.renderer.enabled = false; }
		}
		if (transform.parent.parent.name == "Sphere")
		{
			if (transform.parent.name == "S1") { s1Highlight.renderer.enabled = true; } else { s1Highlight.renderer.enabled = false; }
			if (transform.parent.name == "S2") { s2Highlight.renderer.enabled = true; } else { s2Highlight.renderer.enabled = false; }
			if (transform.parent.name == "S3") { s3Highlight.renderer.enabled = true; } else { s3Highlight.renderer.enabled = false; }
			if (transform.parent.name == "S4") { s4Highlight.renderer.enabled = true; } else { s4Highlight.renderer.enabled = false; }
			if (transform.parent.name == "S5") { s5Highlight.renderer.enabled = true; } else { s5Highlight.renderer.enabled = false; }
			if (transform.parent.name == "S6") { s6Highlight.renderer.enabled = true; } else { s6Highlight.renderer.enabled = false; }
			if (transform.parent.name == "S7") { s7Highlight.renderer.enabled = true; } else { s7Highlight.renderer.enabled = false; }
		}
		if (transform.parent.parent.name == "Tube")
		{
			if (transform.parent.name == "TU1") { tu1Highlight.renderer.enabled = true; } else { tu1Highlight.renderer.enabled = false; }
			if (transform.parent.name == "TU2") { tu2Highlight.renderer.enabled = true; } else { tu2Highlight.renderer.enabled = false; }
			if (transform.parent.name == "TU3") { tu3Highlight.renderer.enabled = true; } else { tu3Highlight.renderer.enabled = false; }
			if (transform.parent.name == "TU4") { tu4Highlight.renderer.enabled = true; } else { tu4Highlight.renderer.enabled = false; }
			if (transform.parent.name == "TU5") { tu5Highlight.renderer.enabled = true; } else { tu5Highlight.renderer.enabled = false; }
			if (transform.parent.name == "TU6") { tu6Highlight.renderer.enabled = true; } else { tu6Highlight.renderer.enabled = false; }
		}
		if (transform.parent.parent.name == "Teeth")
		{
			if (transform.parent.name == "TE1") { te1Highlight.renderer.enabled = true; } else { te1Highlight.renderer.enabled = false; }
			if (transform.parent.name == "TE2") { te2Highlight.renderer.enabled = true; } else { te2Highlight.renderer.enabled = false; }
			if (transform.parent.name == "TE3") { te3Highlight.renderer.enabled = true; } else { te3Highlight.renderer.enabled = false; }
			if (transform.parent.name == "TE4") { te4Highlight.renderer.enabled = true; } else { te4Highlight.renderer.enabled = false; }
			if (transform.parent.name == "TE5") { te5Highlight.renderer.enabled = true; } else { te5Highlight.renderer.enabled = false; }
		}
		if (transform.parent.parent.name == "Curve")
		{
			if (transform.parent.name == "C1") { c1Highlight.renderer.enabled = true; } else { c1Highlight.renderer.enabled = false; }
			if (transform.parent.name == "C2") { c2Highlight.renderer.enabled = true; } else { c2Highlight.renderer.enabled = false; }
			if (transform.parent.name == "C3") { c3Highlight.renderer.enabled = true; } else { c3Highlight.renderer.enabled = false; }
			if (transform.parent.name == "C4") { c4Highlight.renderer.enabled = true; } else { c4Highlight.renderer.enabled = false; }
			if (transform.parent.name == "C5") { c5Highlight.renderer.enabled = true; } else { c5Highlight.renderer.enabled = false; }
		}
		if (transform.parent.parent.name == "BigTrunk")
		{
			if (transform.parent.name == "BT1") { bt1Highlight.renderer.enabled = true; } else { bt1Highlight.renderer.enabled = false; }
			if (transform.parent.name == "BT2") { bt2Highlight.renderer.enabled = true; } else { bt2Highlight.renderer.enabled = false; }
			if (transform.parent.name == "BT3") { bt3Highlight.renderer.enabled = true; } else { bt3Highlight.renderer.enabled = false; }
			if (transform.parent.name == "BT4") { bt4Highlight.renderer.enabled = true; } else { bt4Highlight.renderer.enabled = false; }
			if (transform.parent.name == "BT5") { bt5Highlight.renderer.enabled = true; } else { bt5Highlight.renderer.enabled = false; }
			if (transform.parent.name == "BT6") { bt6Highlight.renderer.enabled = true; } else { bt6Highlight.renderer.enabled = false; }
			if (transform.parent.name == "BT7") { bt7Highlight.renderer.enabled = true; } else { bt7Highlight.renderer.enabled = false; }
		}
	}
	
	/// <summary>
	/// Hover start: it sets the flag that blocks brightness writes, shows the hand cursor and swaps
	/// in a plain overlay texture. Foliage also gets a white colour; skin keeps its colour.
	/// </summary>
	void OnMouseEnter()
	{
		MouseOverPart = true;
		// A zero hotspot places the click point at the image's top-left corner.
		Cursor.SetCursor(hand, Vector2.zero, mode);
		if(transform.GetChild(0).name == "palm") 
		{
			transform.GetChild(0).renderer.materials[1].mainTexture = holes;
			transform.GetChild(0).renderer.materials[1].color = Color.white;
		}
		else if(transform.GetChild(0).name == "flower") 
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = holes;
			transform.GetChild(0).renderer.materials[0].color = Color.white;
		}
		else if(transform.GetChild(0).name == "eggplant") 
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = white;
		}
		else if(transform.GetChild(0).name == "stemwithknobs")
		{
			// The hover target is chosen by child index 1, not by name as NewTexture does.
			transform.GetChild(0).GetChild(1).renderer.material.mainTexture = white;
		}
		else if(transform.GetChild(0).name == "capsule")
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = white;
		}
		else if(transform.GetChild(0).name == "crystal")
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = white;
		}
		else if(transform.GetChild(0).name == "spikes")
		{
			transform.GetChild(0).GetChild(1).renderer.material.mainTexture = white;
		}
		else if(transform.GetChild(0).name == "nortree")
		{
			transform.GetChild(0).renderer.materials[1].mainTexture = holes;
			transform.GetChild(0).renderer.materials[1].color = Color.white;
		}
		else if(transform.GetChild(0).name == "fern") 
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = holes;
			transform.GetChild(0).renderer.materials[0].color = Color.white;
			transform.GetChild(0).renderer.materials[1].mainTexture = holes;
			transform.GetChild(0).renderer.materials[1].color = Color.white;
		}
		else if(transform.GetChild(0).name == "desert") 
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = white;
		}
		else if(transform.GetChild(0).name == "brom")
		{
			transform.GetChild(0).renderer.material.mainTexture = white;
		}
		else if(transform.GetChild(0).name == "melon")
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = white;
		}
		else if(transform.GetChild(0).name == "mystery")
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = white;
		}
	}
	
	/// <summary>
	/// Hover end: it clears the hover flag first, restores the real texture and then reapplies the
	/// stored brightness. The order matters, because the brightness methods do nothing while
	/// MouseOverPart is true.
	/// </summary>
	void OnMouseExit()
   { 
		MouseOverPart = false;
		// A null texture brings back the default system cursor.
		Cursor.SetCursor(null, Vector2.zero, mode);
		if(transform.GetChild(0).name == "palm") 
		{
			transform.GetChild(0).renderer.materials[1].mainTexture = palm;
			// Restores the foliage colour that OnMouseEnter replaced with white, using the value
			// kept in brightValue.
			ChangeBrightness(brightValue);
		}
		else if(transform.GetChild(0).name == "flower") 
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = flower;
			ChangeBrightness(brightValue);
		}
		else if(transform.GetChild(0).name == "eggplant")
		{
			// After any NewTexture call the chosen texture comes back; otherwise the part's
			// default texture field is used.
			if(ChangeTextureCalled)
			{
				transform.GetChild(0).renderer.materials[0].mainTexture = currentTexture;
			}else{
				transform.GetChild(0).renderer.materials[0].mainTexture = eggplant;
			}
			ChangeBrightnessB(brightValueB);
		}
		else if(transform.GetChild(0).name == "stemwithknobs")
		{
			if(ChangeTextureCalled)
			{
				transform.GetChild(0).GetChild(1).renderer.material.mainTexture = currentTexture;
			}else{
				transform.GetChild(0).GetChild(1).renderer.material.mainTexture = stemwithknobs;
			}
			ChangeBrightnessB(brightValueB);
		}
		else if(transform.GetChild(0).name == "capsule")
		{
			if(ChangeTextureCalled)
			{
				transform.GetChild(0).renderer.materials[0].mainTexture = currentTexture;
			}else{
				transform.GetChild(0).renderer.materials[0].mainTexture = capsules;
			}
			ChangeBrightnessB(brightValueB);
		}
		else if(transform.GetChild(0).name == "crystal")
		{
			if(ChangeTextureCalled)
			{
				transform.GetChild(0).renderer.materials[0].mainTexture = currentTexture;
			}else{
				transform.GetChild(0).renderer.materials[0].mainTexture = crystal;
			}
			ChangeBrightnessB(brightValueB);
		}
		else if(transform.GetChild(0).name == "spikes")
		{
			if(ChangeTextureCalled)
			{
				transform.GetChild(0).GetChild(1).renderer.material.mainTexture = currentTexture;
			}else{
				transform.GetChild(0).GetChild(1).renderer.material.mainTexture = spikes;
			}
			ChangeBrightnessB(brightValueB);
		}
		else if(transform.GetChild(0).name == "nortree")
		{
			// Foliage parts always return to their default leaf texture, because NewTexture never
			// changes foliage materials.
			transform.GetChild(0).renderer.materials[1].mainTexture = nortreeleaf;
			ChangeBrightness(brightValue);
		}
		else if(transform.GetChild(0).name == "fern") 
		{
			transform.GetChild(0).renderer.materials[0].mainTexture = fernAside;
			transform.GetChild(0).renderer.materials[1].mainTexture = fernBside;
			ChangeBrightness(brightValue);
		}
		else if(transform.GetChild(0).name == "desert")
		{
			if(ChangeTextureCalled)
			{
				transform.GetChild(0).renderer.materials[0].mainTexture = currentTexture;
			}else{
				transform.GetChild(0).renderer.materials[0].mainTexture = desert;
			}
			ChangeBrightnessB(brightValueB);
		}
		else if(transform.GetChild(0).name == "brom")
		{
			if(ChangeTextureCalled)
			{
				transform.GetChild(0).renderer.material.mainTexture = currentTexture;
			}else{
				transform.GetChild(0).renderer.material.mainTexture = brom;
			}
			ChangeBrightnessB(brightValueB);
		}
		else if(transform.GetChild(0).name == "melon")
		{
			if(ChangeTextureCalled)
			{
				transform.GetChild(0).renderer.materials[0].mainTexture = currentTexture;
			}else{
				transform.GetChild(0).renderer.materials[0].mainTexture = melon;
			}
			ChangeBrightnessB(brightValueB);
		}
		else if(transform.GetChild(0).name == "mystery")
		{
			if(ChangeTextureCalled)
			{
				transform.GetChild(0).renderer.materials[0].mainTexture = currentTexture;
			}else{
				transform.GetChild(0).renderer.materials[0].mainTexture = mystery;
			}
			ChangeBrightnessB(brightValueB);
		}
	}
}
