/*
 * Lets the player attach a chosen plant add-on to a clickable node sphere on a plant skeleton,
 * charge points for it, and save or restore it through PlayerPrefs. A click on the node checks
 * that PickOne.WhichOne holds a selection and that enough points are available, resets the shared
 * HSlider values, calls MakePart, and then lights this node's entry in its group's highlight
 * objects. MakePart instantiates the matching holder prefab from Resources as a child of the node,
 * registers it in ScoreDictionary, sets up the shared editing GUI, and sends the new part's name
 * to the GUI objects that edit it. SavePrefab and DeletePrefab write and remove PlayerPrefs keys
 * built from the node's GameObject name, and Reconstitute rebuilds a part through MakePart and
 * reapplies those saved values. Each new part is named from a static counter shared by all
 * instances.
 */
using UnityEngine;
using System.Collections;

public class BuildPlant : MonoBehaviour
{
	/// <summary>
	/// The holder instance created by MakePart and parented under this node; SavePrefab and
	/// Reconstitute read its Parameters component, so it must exist before either runs.
	/// </summary>
	private GameObject plantpart;
	/// <summary>
	/// Node marker whose renderer shows where a part can go; it is hidden once a part is attached
	/// and recoloured on hover while empty.
	/// </summary>
	public GameObject sphere;
	
	/// <summary>
	/// Static counter shared by every BuildPlant: MakePart uses its current value both as the
	/// ScoreDictionary key and as the new part's name, then increments it, so the first part is
	/// named "0", the next "1", and so on.
	/// </summary>
	public static int Name = 0;
	/// <summary>
	/// Set by MakePart once a part is attached; it gates node visibility, hover colouring, the
	/// click path, and whether SavePrefab writes anything.
	/// </summary>
	public bool HasPrefab = false;
	/// <summary>
	/// Mirrors the last value passed to Nodes; while false the node stays hidden and does not react
	/// to hover.
	/// </summary>
	private bool sphereOn = true;
	/// <summary>
	/// Add-on kind copied from PickOne.WhichOne when the part is made; it selects which PlayerPrefs
	/// keys SavePrefab and DeletePrefab handle.
	/// </summary>
	private string WhichPrefab;
	
	/// <summary>
	/// Source of AvailablePoints for the cost checks in OnMouseDown and MakePart and for the score
	/// label text.
	/// </summary>
	private Score myscore = new Score();
	
	/// <summary>
	/// Highlight objects for this node's group, indexed so that node N of a group maps to element
	/// N-1.
	/// </summary>
	GameObject[] HighlightArray;
	
	/// <summary>
	/// Caches scene objects by name and builds the highlight list for the group named by this
	/// node's parent.
	/// </summary>
	void Start()
	{
		// Kept for MakePart and OnMouseDown, which reach the HSlider, ManageGUI, ClearHighlighting
		// and DeletePart components on the same object.
		partsize = GameObject.Find("PartSize");
		if(GameObject.Find("PartSize").GetComponent<SkeletonHSlider>().ShowNodes)
			sphere.renderer.enabled = true;
		
		// Each group uses its own name prefix and count: for a parent named "Tube" the loop finds
		// "TU1Highlight" through "TU6Highlight", for "Sphere" and "BigTrunk" seven entries, and
		// five for the others.
		if(transform.parent.name == "Tree")
		{
			HighlightArray = new GameObject[5];
			for(int i=0;i<5;++i)
			{
				HighlightArray[i]=GameObject.Find ("T" + (i + 1).ToString() + "Highlight");
			}
		}
		
		if(transform.parent.name == "Sphere")
		{
			HighlightArray = new GameObject[7];
			for(int i=0;i<7;++i)
			{
				HighlightArray[i]=GameObject.Find ("S" + (i + 1).ToString() + "Highlight");
			}
		}
		
		if(transform.parent.name == "Tube")
		{
			HighlightArray = new GameObject[6];
			for(int i=0;i<6;++i)
			{
				HighlightArray[i]=GameObject.Find ("TU" + (i + 1).ToString() + "Highlight");
			}
		}
		
		if(transform.parent.name == "Teeth")
		{
			HighlightArray = new GameObject[5];
			for(int i=0;i<5;++i)
			{
				HighlightArray[i]=GameObject.Find ("TE" + (i + 1).ToString() + "Highlight");
			}
		}
		
		if(transform.parent.name == "Curve")
		{
			HighlightArray = new GameObject[5];
			for(int i=0;i<5;++i)
			{
				HighlightArray[i]=GameObject.Find ("C" + (i + 1).ToString() + "Highlight");
			}
		}
		
		if(transform.parent.name == "BigTrunk")
		{
			HighlightArray = new GameObject[7];
			for(int i=0;i<7;++i)
			{
				HighlightArray[i]=GameObject.Find ("BT" + (i + 1).ToString() + "Highlight");
			}
		}
		
		// Only one of these group blocks can match, since a parent has a single name.
		partsdictionary = GameObject.Find("PartsDictionary");
    }
	
	/// <summary>
	/// Deactivates the whole marker object, unlike Nodes, which only toggles its renderer.
	/// </summary>
	public void DisableNodes()
	{
		sphere.SetActive(false);
	}
	
	/// <summary>
	/// Shows the marker only on empty nodes; turning nodes on leaves a node that already holds a
	/// part hidden, while turning them off hides every marker.
	/// </summary>
	public void Nodes(bool shownodes)
	{
		sphereOn = shownodes;
		if(sphereOn && !HasPrefab)
			sphere.renderer.enabled = true;
		else if(!sphereOn)
			sphere.renderer.enabled = false;
	}
	
	/// <summary>
	/// Hover feedback applies only to empty, visible nodes; OnMouseExit restores green.
	/// </summary>
	void OnMouseEnter()
	{
		if(!HasPrefab && sphereOn)
			sphere.renderer.material.color = Color.magenta;
		
	}
	
	void OnMouseExit()
	{
		if(!HasPrefab && sphereOn)
			sphere.renderer.material.color = Color.green;
	}
		
	/// <summary>
	/// partsize holds the PartSize object; go holds the warning instance currently on screen so
	/// DestroyWarning can remove it.
	/// </summary>
	GameObject partsize;
	GameObject go;
	
	/// <summary>
	/// True while a warning is displayed; clicks are ignored until DestroyWarning clears it.
	/// </summary>
	bool warningactive = false;
	GameObject partsdictionary;
	
	/// <summary>
	/// Click handler: warn when nothing is picked, otherwise enforce the add-on's price, then build
	/// and highlight. After MakePart disables the collider, Unity no longer sends mouse events to
	/// this node.
	/// </summary>
	void OnMouseDown()
	{
		if(warningactive)
			return;
			
		
		// With no add-on chosen a warning prefab is spawned and shifted left by 140 pixels so its
		// text sits on screen, then removed after three seconds.
		if(PickOne.WhichOne == null && !warningactive)
		{
			go = Instantiate(Resources.Load("GUIWarning")) as GameObject;
			go.transform.Find("WarningText").GetComponent<GUIText>().pixelOffset = new Vector2(-140,0);
			go.transform.Find("WarningText").GetComponent<GUIText>().text = "Hmm... maybe pick an add-on first";
			// Starting by name lets the coroutine be referenced as a string, with the delay passed
			// as its argument.
			StartCoroutine("DestroyWarning",3);
			
			warningactive = true;
		}
		else {			
			// Price tiers are 20, 15, 10 and 5 points; for example with 12 points, Crystal (15)
			// returns here, while Flower (10) passes. MakePart repeats these thresholds, so both
			// places must change together.
			if((PickOne.WhichOne == "Palm" || PickOne.WhichOne == "Spikes" || PickOne.WhichOne == "Mystery")
				&& myscore.AvailablePoints < 20) return;
				
			if((PickOne.WhichOne == "Crystal" || PickOne.WhichOne == "Capsule" || PickOne.WhichOne == "Brom")
				&& myscore.AvailablePoints < 15) return;
				
			if((PickOne.WhichOne == "StemWithKnobs" || PickOne.WhichOne == "Flower" || PickOne.WhichOne == "Fern" || PickOne.WhichOne == "Melon")
				&& myscore.AvailablePoints < 10) return;
				
			if((PickOne.WhichOne == "Eggplant" || PickOne.WhichOne == "Nortree" || PickOne.WhichOne == "Desert")
				&& myscore.AvailablePoints < 5) return;
				
			// Slider state is shared across all nodes, so it is reset to defaults before the new
			// part reads it: size 1, angle 0, texture 0.2, both brightness values 0.75.
			if (HasPrefab == false)
			{			
				// reset sliders and variable holders
				partsize.GetComponent<HSlider>().partNumber = null;
				partsize.GetComponent<HSlider>().sizeSliderValue = 1;
				partsize.GetComponent<HSlider>().angleSliderValue = 0;
				partsize.GetComponent<HSlider>().texSliderValue = 0.2f;
				partsize.GetComponent<HSlider>().brightnessSliderValue = 0.75f;
				partsize.GetComponent<HSlider>().brightnessSliderValueB = 0.75f;	
				
				// MakePart may change texSliderValue to 1 for some add-ons, overriding the 0.2 set
				// just above.
				MakePart();
				
				// HIGHLIGHTING
				if(transform.parent.name == "Tree")
				{
					// Exactly one entry of the group is enabled and the rest disabled; for node
					// "T3" only HighlightArray[2] stays lit.
					if(transform.name == "T1")			HighlightArray[0].renderer.enabled = true;
					else 		HighlightArray[0].renderer.enabled = false;
					if(transform.name == "T2")			HighlightArray[1].renderer.enabled = true;
					else 		HighlightArray[1].renderer.enabled = false;
					if(transform.name == "T3")			HighlightArray[2].renderer.enabled = true;
					else 		HighlightArray[2].renderer.enabled = false;
					if(transform.name == "T4")			HighlightArray[3].renderer.enabled = true;
					else 		HighlightArray[3].renderer.enabled = false;
					if(transform.name == "T5")			HighlightArray[4].renderer.enabled = true;
					else 		HighlightArray[4].renderer.enabled = false;
				}
				
				// Same pattern for the seven-node Sphere group, S1 through S7.
				if(transform.parent.name == "Sphere")
				{
					if(transform.name == "S1")			HighlightArray[0].renderer.enabled = true;
					else 		HighlightArray[0].renderer.enabled = false;
					if(transform.name == "S2")			HighlightArray[1].renderer.enabled = true;
					else 		HighlightArray[1].renderer.enabled = false;
					if(transform.name == "S3")			HighlightArray[2].renderer.enabled = true;
					else 		HighlightArray[2].renderer.enabled = false;					
					if(transform.name == "S4")			HighlightArray[3].renderer.enabled = true;
					else 		HighlightArray[3].renderer.enabled = false;
					if(transform.name == "S5")			HighlightArray[4].renderer.enabled = true;
					else 		HighlightArray[4].renderer.enabled = false;
					if(transform.name == "S6")			HighlightArray[5].renderer.enabled = true;
					else 		HighlightArray[5].renderer.enabled = false;
					if(transform.name == "S7")			HighlightArray[6].renderer.enabled = true;
					else 		HighlightArray[6].renderer.enabled = false;
					
				}
				
				if(transform.parent.name == "Tube")
				{
					if(transform.name == "TU1")			HighlightArray[0].renderer.enabled = true;
					else 		HighlightArray[0].renderer.enabled = false;
					if(transform.name == "TU2")			HighlightArray[1].renderer.enabled = true;
					else 		HighlightArray[1].renderer.enabled = false;
					if(transform.name == "TU3")			HighlightArray[2].renderer.enabled = true;
					else 		HighlightArray[2].renderer.enabled = false;					
					if(transform.name == "TU4")			HighlightArray[3].renderer.enabled = true;
					else 		HighlightArray[3].renderer.enabled = false;
					if(transform.name == "TU5")			HighlightArray[4].renderer.enabled = true;
					else 		HighlightArray[4].renderer.enabled = false;
					if(transform.name == "TU6")			HighlightArray[5].renderer.enabled = true;
					else 		HighlightArray[5].renderer.enabled = false;					
				}
				
				if(transform.parent.name == "Teeth")
				{
					if(transform.name == "TE1")			HighlightArray[0].renderer.enabled = true;
					else 		HighlightArray[0].renderer.enabled = false;
					if(transform.name == "TE2")			HighlightArray[1].renderer.enabled = true;
					else 		HighlightArray[1].renderer.enabled = false;
					if(transform.name == "TE3")			HighlightArray[2].renderer.enabled = true;
					else 		HighlightArray[2].renderer.enabled = false;					
					if(transform.name == "TE4")			HighlightArray[3].renderer.enabled = true;
					else 		HighlightArray[3].renderer.enabled = false;
					if(transform.name == "TE5")			HighlightArray[4].renderer.enabled = true;
					else 		HighlightArray[4].renderer.enabled = false;
					
				}
				
				if(transform.parent.name == "Curve")
				{
					if(transform.name == "C1")			HighlightArray[0].renderer.enabled = true;
					else 		HighlightArray[0].renderer.enabled = false;
					if(transform.name == "C2")			HighlightArray[1].renderer.enabled = true;
					else 		HighlightArray[1].renderer.enabled = false;
					if(transform.name == "C3")			HighlightArray[2].renderer.enabled = true;
					else 		HighlightArray[2].renderer.enabled = false;					
					if(transform.name == "C4")			HighlightArray[3].renderer.enabled = true;
					else 		HighlightArray[3].renderer.enabled = false;
					if(transform.name == "C5")			HighlightArray[4].renderer.enabled = true;
					else 		HighlightArray[4].renderer.enabled = false;
					
				}
				
				if(transform.parent.name == "BigTrunk")
				{
					if(transform.name == "BT1")			HighlightArray[0].renderer.enabled = true;
					else 		HighlightArray[0].renderer.enabled = false;
					if(transform.name == "BT2")			HighlightArray[1].renderer.enabled = true;
					else 		HighlightArray[1].renderer.enabled = false;
					if(transform.name == "BT3")			HighlightArray[2].renderer.enabled = true;
					else 		HighlightArray[2].renderer.enabled = false;					
					if(transform.name == "BT4")			HighlightArray[3].renderer.enabled = true;
					else 		HighlightArray[3].renderer.enabled = false;
					if(transform.name == "BT5")			HighlightArray[4].renderer.enabled = true;
					else 		HighlightArray[4].renderer.enabled = false;
					if(transform.name == "BT6")			HighlightArray[5].renderer.enabled = true;
					else 		HighlightArray[5].renderer.enabled = false;
					if(transform.name == "BT7")			HighlightArray[6].renderer.enabled = true;
					else 		HighlightArray[6].renderer.enabled = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Coroutine that removes the warning after the given delay and re-enables clicks.
	/// </summary>
	IEnumerator DestroyWarning(float seconds)
	{
		yield return new WaitForSeconds(seconds);
		Destroy(go);
		// Cleared only after Destroy so a click cannot spawn a second warning while the first is
		// still visible.
		warningactive = false;
	}
	
	/// <summary>
	/// Stores the attached part's settings under keys prefixed with this node's name; for node "T2"
	/// holding a Palm it writes "T2" = "Palm", then "T2size", "T2angle", "T2brightness", "T2hue",
	/// "T2hueB", "T2brightnessB", "T2stem" and "T2texScale".
	/// </summary>
	public void SavePrefab()
	{
		if(HasPrefab)
		{
			PlayerPrefs.SetString(this.gameObject.name, WhichPrefab);
			PlayerPrefs.SetFloat(this.gameObject.name + "size", plantpart.GetComponent<Parameters>().sizeValue);
			PlayerPrefs.SetFloat(this.gameObject.name + "angle", plantpart.GetComponent<Parameters>().angleValue);
			PlayerPrefs.SetFloat(this.gameObject.name + "brightness", plantpart.GetComponent<Parameters>().brightValue);
			PlayerPrefs.SetString(this.gameObject.name + "hue", plantpart.GetComponent<Parameters>().hue);
			PlayerPrefs.SetString(this.gameObject.name + "hueB", plantpart.GetComponent<Parameters>().hueB);
			PlayerPrefs.SetFloat(this.gameObject.name + "brightnessB", plantpart.GetComponent<Parameters>().brightValueB);
			// Stem material and texture scale are saved for every listed kind, which excludes
			// Flower and Fern, the two that only switch the GUI to foliage.
			if(WhichPrefab == "Eggplant" || WhichPrefab == "Palm" || WhichPrefab == "StemWithKnobs" || WhichPrefab == "Capsule" || WhichPrefab == "Crystal"
				|| WhichPrefab == "Spikes" || WhichPrefab == "Nortree" || WhichPrefab == "Desert" || WhichPrefab == "Brom" || WhichPrefab == "Melon" || WhichPrefab == "Mystery")
			{
				PlayerPrefs.SetString(this.gameObject.name + "stem", plantpart.GetComponent<Parameters>().stemMaterial);
				PlayerPrefs.SetFloat(this.gameObject.name + "texScale", plantpart.GetComponent<Parameters>().textureScale);
			}
		}
	}
		
	/// <summary>
	/// Removes the same keys SavePrefab writes, using the current WhichPrefab to decide whether
	/// stem and texture-scale keys exist.
	/// </summary>
	public void DeletePrefab()
	{
		PlayerPrefs.DeleteKey(gameObject.name);
		PlayerPrefs.DeleteKey(gameObject.name + "size");
		PlayerPrefs.DeleteKey(gameObject.name + "angle");
		PlayerPrefs.DeleteKey(gameObject.name + "brightness");
		PlayerPrefs.DeleteKey(gameObject.name + "hue");
		PlayerPrefs.DeleteKey(gameObject.name + "hueB");
		PlayerPrefs.DeleteKey(gameObject.name + "brightnessB");
		if(WhichPrefab == "Eggplant" || WhichPrefab == "Palm" || WhichPrefab == "StemWithKnobs" || WhichPrefab == "Capsule" || WhichPrefab == "Crystal"
		   || WhichPrefab == "Spikes" || WhichPrefab == "Nortree" || WhichPrefab == "Desert" || WhichPrefab == "Brom" || WhichPrefab == "Melon" || WhichPrefab == "Mystery")
		{	
		    
			PlayerPrefs.DeleteKey(gameObject.name + "stem");
			PlayerPrefs.DeleteKey(gameObject.name + "texScale");
		}
	}
	
	/// <summary>
	/// Tells MakePart to skip GUI setup and sample clearing while a saved part is rebuilt; MakePart
	/// sets it back to false at its end.
	/// </summary>
	private bool reconstituting = false;
	
	/// <summary>
	/// Rebuilds a saved part: MakePart takes its kind from PickOne.WhichOne, so that must be set
	/// before calling, and each stored value is applied only when its key exists.
	/// </summary>
	void Reconstitute()
	{
		reconstituting = true;
		
		// The points check inside MakePart still applies, so a rebuilt part is charged and
		// registered like a new one.
		MakePart();
		
		// size
		if(PlayerPrefs.HasKey(gameObject.name + "size"))
		{
			// Size, angle and brightness go through Parameters methods, which apply them to the
			// part, while the hue strings are written straight into fields.
			float sizeValue = PlayerPrefs.GetFloat(gameObject.name + "size");
			plantpart.GetComponent<Parameters>().ChangeSize(sizeValue);
		}
		// angle
		if(PlayerPrefs.HasKey(gameObject.name + "angle"))
		{
			float angleValue = PlayerPrefs.GetFloat(gameObject.name + "angle");
			plantpart.GetComponent<Parameters>().Angles(angleValue);
		}
		// hue
		if(PlayerPrefs.HasKey(gameObject.name + "hue"))
		{	
			string hue = PlayerPrefs.GetString(gameObject.name + "hue");
			plantpart.GetComponent<Parameters>().hue = hue;			
		}	
		
		if(PlayerPrefs.HasKey(gameObject.name + "hueB"))
		{	
			string hue = PlayerPrefs.GetString(gameObject.name + "hueB");
			plantpart.GetComponent<Parameters>().hueB = hue;			
		}	
		// brightness
		if(PlayerPrefs.HasKey(gameObject.name + "brightness"))
		{	
			float brightness = PlayerPrefs.GetFloat(gameObject.name + "brightness");
			plantpart.GetComponent<Parameters>().ChangeBrightness(brightness);			
		}			
		
		if(PlayerPrefs.HasKey(gameObject.name + "brightnessB"))
		{
			float brightness = PlayerPrefs.GetFloat(gameObject.name + "brightnessB");
			plantpart.GetComponent<Parameters>().ChangeBrightnessB(brightness);
		}
		
		// associated material
		if(PlayerPrefs.HasKey(gameObject.name + "stem"))
		{
			string material = PlayerPrefs.GetString(gameObject.name + "stem");
			// Restores the stem material by name, replacing the default material choice that
			// MakePart skips while rebuilding.
			plantpart.GetComponent<Parameters>().SavedTexture(material);
		}
		
		// texture scale
		if(PlayerPrefs.HasKey(gameObject.name + "texScale"))
		{
			float texScale = PlayerPrefs.GetFloat(gameObject.name + "texScale");				
			plantpart.GetComponent<Parameters>().TexScale(texScale);
		}
		
		// Resets partNumber on every texture button under PartTexture to an empty string, undoing
		// the "Part" message MakePart just sent them.
		GameObject partTexture = GameObject.Find("PartTexture");
		foreach (Transform child in partTexture.transform)
		{
			child.GetComponent<NewMaterial>().partNumber = "";
		}
	}
	
	/// <summary>
	/// Builds the add-on named by PickOne.WhichOne at this node. Each branch checks its price,
	/// registers the part and refreshes the score label, instantiates a holder prefab at the node's
	/// position and rotation, scales it, and when not rebuilding sets up the GUI. The common tail
	/// then attaches the part and tells the editing GUI which part is active.
	/// </summary>
	void MakePart()
	{
		WhichPrefab = PickOne.WhichOne;
		partsize = GameObject.Find ("PartSize");

		// Clears sample highlighting only for fresh placements so a rebuild leaves the current GUI
		// state alone.
		if(!reconstituting)
			partsize.GetComponent<ClearHighlighting>().OnlyClearSamples();
		
		if (WhichPrefab == "Palm")
		{
			// If points run short the method returns before instantiating, so HasPrefab, the
			// collider and the Name counter are left unchanged.
			if(myscore.AvailablePoints >= 20)
			{
				// The key is Name before it is incremented, so it matches the name the new part
				// receives further down.
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			// Palm uses the prefab's own scale; the other kinds set a uniform scale below, such as
			// 0.4 or 0.25.
			plantpart = Instantiate(Resources.Load("PalmHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			
			// Palm switches the GUI to all controls and assigns the "palmwood" base material to
			// the Mat1 slot, which the part records as its stem material.
			if(!reconstituting)
			{
				ManageGUI.UsingMat1 = true;
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","AllOn");
				GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage ("BasicMaterial", "palmwood");
				plantpart.GetComponent<Parameters>().stemMaterial = "Mat1";
			}
		}
		
		// Flower, like Fern, only switches the GUI to foliage controls and sets no stem material.
		if(WhichPrefab == "Flower")
		{
			if(myscore.AvailablePoints >= 10)
			{
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			plantpart = Instantiate (Resources.Load("FlowerHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			plantpart.transform.localScale = new Vector3(0.4f,0.4f,0.4f);
			
			if(!reconstituting)
			{
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","FoliageOnly");
			}
		}
				
		// Eggplant and the other SkinOnly kinds assign their own base material to Mat1 and raise
		// texSliderValue to 1.
		if(WhichPrefab == "Eggplant")
		{
			if(myscore.AvailablePoints >= 5)
			{
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			plantpart = Instantiate(Resources.Load("EggplantHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			plantpart.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			
			if(!reconstituting)
			{
				ManageGUI.UsingMat1 = true;
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","SkinOnly");
				plantpart.GetComponent<Parameters>().stemMaterial = "Mat1";
				GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage ("BasicMaterial", "eggplant");
				// Overrides the 0.2 texture default that OnMouseDown set before calling this
				// method.
				partsize.GetComponent<HSlider>().texSliderValue = 1f;	
			}
		}
		
		if(WhichPrefab == "StemWithKnobs")
		{
			if(myscore.AvailablePoints >= 10)
			{
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			plantpart = Instantiate(Resources.Load("SWithKHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			plantpart.transform.localScale = new Vector3(.2f,.2f,.2f);
				
			if(!reconstituting)
			{
				ManageGUI.UsingMat1 = true;
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","AllOn");
				GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage ("BasicMaterial", "bark1");
				plantpart.GetComponent<Parameters>().stemMaterial = "Mat1";
				partsize.GetComponent<HSlider>().texSliderValue = 1f;
				// Two-skin kinds relabel the foliage and bark controls so they read as Skin 2 and
				// Skin 1.
				GameObject.Find ("FoliageHue").GetComponent<GUIText>().text = "Skin 2 color";
				GameObject.Find ("BarkHue").GetComponent<GUIText>().text = "Skin 1 color";
				GameObject.Find ("FoliageBrightness").GetComponent<GUIText>().text = "Skin 2 brightness";
				GameObject.Find ("BarkBrightness").GetComponent<GUIText>().text = "Skin 1 brightness";
			}
		}
		
		if(WhichPrefab == "Capsule")
		{
			if(myscore.AvailablePoints >= 15)
			{
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			plantpart = Instantiate(Resources.Load("CapsuleHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			plantpart.transform.localScale = new Vector3(0.4f,0.4f,0.4f);
				
			// Capsule follows the same SkinOnly setup as Crystal and the other single-skin kinds.
			if(!reconstituting)
			if(!reconstituting)
			{
				ManageGUI.UsingMat1 = true;
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","SkinOnly");
				plantpart.GetComponent<Parameters>().stemMaterial = "Mat1";
				GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage ("BasicMaterial", "capsule");
				partsize.GetComponent<HSlider>().texSliderValue = 1f;	
			}
		}
		
		if(WhichPrefab == "Crystal")
		{
			if(myscore.AvailablePoints >= 15)
			{
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			plantpart = Instantiate(Resources.Load("CrystalHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			plantpart.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
				
			if(!reconstituting)
			{
				ManageGUI.UsingMat1 = true;
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","SkinOnly");
				plantpart.GetComponent<Parameters>().stemMaterial = "Mat1";
				GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage ("BasicMaterial", "crystal");
				partsize.GetComponent<HSlider>().texSliderValue = 1f;	
			}
		}
		
		if(WhichPrefab == "Spikes")
		{
			if(myscore.AvailablePoints >= 20)
			{
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			plantpart = Instantiate(Resources.Load("SpikesHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			plantpart.transform.localScale = new Vector3(.2f,.2f,.2f);
				
			if(!reconstituting)
			{
				ManageGUI.UsingMat1 = true;
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","AllOn");
				GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage ("BasicMaterial", "spikes");
				plantpart.GetComponent<Parameters>().stemMaterial = "Mat1";
				partsize.GetComponent<HSlider>().texSliderValue = 1f;
				GameObject.Find ("FoliageHue").GetComponent<GUIText>().text = "Skin 2 color";
				GameObject.Find ("BarkHue").GetComponent<GUIText>().text = "Skin 1 color";
				GameObject.Find ("FoliageBrightness").GetComponent<GUIText>().text = "Skin 2 brightness";
				GameObject.Find ("BarkBrightness").GetComponent<GUIText>().text = "Skin 1 brightness";
			}
		}
		
		if(WhichPrefab == "Nortree")
		{
			if(myscore.AvailablePoints >= 5)
			{
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			plantpart = Instantiate(Resources.Load("NortreeHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			plantpart.transform.localScale = new Vector3(.4f,.4f,.4f);
				
			if(!reconstituting)
			{
				ManageGUI.UsingMat1 = true;
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","AllOn");
				GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage ("BasicMaterial", "nortree");
				plantpart.GetComponent<Parameters>().stemMaterial = "Mat1";
				partsize.GetComponent<HSlider>().texSliderValue = 1f;
				GameObject.Find ("FoliageHue").GetComponent<GUIText>().text = "Skin 2 color";
				GameObject.Find ("BarkHue").GetComponent<GUIText>().text = "Skin 1 color";
				GameObject.Find ("FoliageBrightness").GetComponent<GUIText>().text = "Skin 2 brightness";
				GameObject.Find ("BarkBrightness").GetComponent<GUIText>().text = "Skin 1 brightness";
			}
		}
		
		if(WhichPrefab == "Fern")
		{
			if(myscore.AvailablePoints >= 10)
			{
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			plantpart = Instantiate (Resources.Load("FernHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			plantpart.transform.localScale = new Vector3(0.4f,0.4f,0.4f);
			
			if(!reconstituting)
			{
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","FoliageOnly");
			}
		}
		
		if(WhichPrefab == "Desert")
		{
			if(myscore.AvailablePoints >= 5)
			{
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			plantpart = Instantiate(Resources.Load("DesertHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			plantpart.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			
			if(!reconstituting)
			{
				ManageGUI.UsingMat1 = true;
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","SkinOnly");
				plantpart.GetComponent<Parameters>().stemMaterial = "Mat1";
				GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage ("BasicMaterial", "desert");
				partsize.GetComponent<HSlider>().texSliderValue = 1f;	
			}
		}
		
		if(WhichPrefab == "Brom")
		{
			if(myscore.AvailablePoints >= 15)
			{
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			plantpart = Instantiate(Resources.Load("BromHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			plantpart.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			
			if(!reconstituting)
			{
				ManageGUI.UsingMat1 = true;
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","SkinOnly");
				plantpart.GetComponent<Parameters>().stemMaterial = "Mat1";
				GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage ("BasicMaterial", "brom");
				partsize.GetComponent<HSlider>().texSliderValue = 1f;	
			}
		}
		
		if(WhichPrefab == "Melon")
		{
			if(myscore.AvailablePoints >= 10)
			{
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			plantpart = Instantiate(Resources.Load("MelonHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			plantpart.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			
			if(!reconstituting)
			{
				ManageGUI.UsingMat1 = true;
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","SkinOnly");
				plantpart.GetComponent<Parameters>().stemMaterial = "Mat1";
				GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage ("BasicMaterial", "melon");
				partsize.GetComponent<HSlider>().texSliderValue = 1f;	
			}
		}
		
		if(WhichPrefab == "Mystery")
		{
			if(myscore.AvailablePoints >= 20)
			{
				GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().AddPart(Name.ToString(), WhichPrefab);
				GameObject guiObj = GameObject.Find("GUIScore");
				guiObj.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			}
			else { return; }
			
			plantpart = Instantiate(Resources.Load("MysteryHolder",typeof(GameObject)), transform.position, transform.rotation) as GameObject;
			plantpart.transform.localScale = new Vector3(0.25f,0.25f,0.25f);
			
			if(!reconstituting)
			{
				ManageGUI.UsingMat1 = true;
				partsize.GetComponent<ManageGUI>().SendMessage("TurnOffOn","SkinOnly");
				plantpart.GetComponent<Parameters>().stemMaterial = "Mat1";
				GameObject.Find("Mat1").GetComponent<NewMaterial>().SendMessage ("BasicMaterial", "mystery");
				partsize.GetComponent<HSlider>().texSliderValue = 1f;	
			}
		}
		
		// Shared tail for every built part: mark the node occupied, stop it receiving clicks and
		// hide its marker.
		HasPrefab = true;
		this.collider.enabled = false;
		sphere.renderer.enabled = false;
		
		// Naming from the shared counter; for example, if Name is 4 the part becomes "4" and the
		// next part anywhere becomes "5".
		plantpart.name =  Name.ToString();
		
		Name += 1;
		// Parenting makes the part follow the node and lets it be found under this node's
		// transform.
		plantpart.transform.parent = this.transform;
		
		// PartSize and every child of PartTexture, FoliageHue and BarkHue receive the part's name
		// through their "Part" handler, so later slider and colour changes target this part.
		partsize.SendMessage("Part", plantpart.name);
		GameObject baseTexture = GameObject.Find("PartTexture");
		foreach (Transform child in baseTexture.transform)
		{
			child.SendMessage("Part", plantpart.name);	
		}
		GameObject baseTextureFoliage = GameObject.Find("FoliageHue");
		foreach (Transform child in baseTextureFoliage.transform)
		{
			child.SendMessage("Part", plantpart.name);	
		}
		GameObject baseTextureBark = GameObject.Find("BarkHue");
		foreach (Transform child in baseTextureBark.transform)
		{
			child.SendMessage("Part", plantpart.name);	
		}
		
		// Points the delete control at the newly created part.
		partsize.GetComponent<DeletePart>().part = plantpart.name;
		// Ends the rebuild mode that Reconstitute set, so later placements do the full GUI setup.
		reconstituting = false;
		// Clears the selection so the next node click needs a fresh pick and otherwise shows the
		// warning.
		PickOne.WhichOne = null;
	}
}
