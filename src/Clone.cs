/*
 * Turns a garden slot into a home for a finished plant, in three ways. ClonePlant copies the
 * skeleton now on PlantPlatform into the slot, shrinks it and trims its colliders. It then writes
 * the stem material settings to PlayerPrefs under a G1–G6 suffix, re-saves the part prefabs and
 * records the spend. Reconstitute rebuilds a plant from the slot's assigned prefab and reapplies
 * those saved settings through Textures. RemoveClone deletes the saved state, shows the skeleton
 * again and refunds the points. ClonePlant picks its branch by skeleton name, while the other two
 * pick theirs by this object's name, so tree/sphere/tube/teeth/curve/bigtrunk must line up with
 * Garden1–Garden6.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// Clone.
/// This script is to be assigned to an empty gameobject that will act as a spot for the icon for the user to interact with.
/// 
/// ClonePlant: activated by the end turn button, this function instanties an instance of the current plant, and disables
/// its colliders and nodes. 
/// 
/// Reconstitute: spawns a previously built plant from a double-clicked prefab of that plant.
/// 
/// RemoveClone: destroys the instantiated clone upon loading a previously built plant.
/// </summary>
public class Clone : MonoBehaviour
{
	/// <summary>
	/// The plant instance now parented under this slot. ClonePlant and Reconstitute overwrite it,
	/// and RemoveClone destroys it.
	/// </summary>
	public GameObject plant;
	/// <summary>
	/// Set true by ClonePlant and Reconstitute and false by RemoveClone. RemoveClone only does its
	/// per-garden cleanup while this is true, and ClonePlant only clears highlighting and resets
	/// the GUI when it is false.
	/// </summary>
	public bool HasPlant;
	/// <summary>
	/// Reconstitute uses prefabN only when this object is named GardenN, so each slot only needs
	/// its own prefab assigned.
	/// </summary>
	public GameObject prefab1;
	public GameObject prefab2;
	public GameObject prefab3;
	public GameObject prefab4;
	public GameObject prefab5;
	public GameObject prefab6;	
	/// <summary>
	/// Hue name read from PlayerPrefs in Reconstitute. It is a field, so if a slot has no saved hue
	/// key, the value left by an earlier call on this component (or null) picks the colour branch.
	/// </summary>
	string texHue;
	float texBrightness;
	float skelangle;
	float skelsize;
	/// <summary>
	/// Holds the tint built from the saved hue and brightness. Assigning a Color to this Color32
	/// clamps each channel to 0–1 and stores it at byte precision before it goes back onto the
	/// material.
	/// </summary>
	Color32 brightness;
	/// <summary>
	/// Garden-specific originals that Textures uses only for "MatSkeleton1", one per slot name.
	/// </summary>
	public Texture2D SkelSphereO, SkelTreeO, SkelTubeO, SkelTeethO, SkelCurveO, SkelBigTrunkO;
	/// <summary>
	/// Shared stem textures for "MatSkeleton2" to "MatSkeleton12". "MatSkeleton4" maps to noBark,
	/// which is why there is no bark4.
	/// </summary>
	public Texture2D noBark, bark2, bark3, bark5, bark6 ,bark7 ,bark8 ,bark9 ,bark10, bark11, bark12;
	/// <summary>
	/// Filled by disableColliders with every collider under the current plant.
	/// </summary>
	Component[] colliders;
	public Parameters[] parameters;
	/// <summary>
	/// Score instance through which garden spend and refunds are recorded. The per-garden totals
	/// themselves live in static fields on Score.
	/// </summary>
	private Score myscore = new Score();
	/// <summary>
	/// The "PartSize" object, cached in Start. ClonePlant reaches its ClearHighlighting, ManageGUI
	/// and HSlider components through it.
	/// </summary>
	private GameObject partSize;
	/// <summary>
	/// Child buttons under PartTexture (12), FoliageHue (6) and BarkHue (6). ClonePlant clears
	/// their partNumber so no part stays selected after a clone.
	/// </summary>
	private Transform[] matArray;
	private Transform[] colorArray;
	private Transform[] colorBArray;
	/// <summary>
	/// Object holding the ScoreDictionary that RemoveClone clears.
	/// </summary>
	public GameObject partsdictionary;
	/// <summary>
	/// Objects tagged "TU", hidden while a Garden3 plant is rebuilt and shown again by Wait.
	/// </summary>
	GameObject[] TUchildren;
	GameObject[] TEchildren;
	/// <summary>
	/// Texture name read for Garden1. The other gardens read into a local instead.
	/// </summary>
	string whichtex;
	
	/// <summary>
	/// Caches the GUI objects and their children, then loads each garden's saved spend. PartTexture
	/// needs at least 12 children, and FoliageHue and BarkHue at least 6, or GetChild throws.
	/// ClonePlant depends on these arrays, so Start must have run first.
	/// </summary>
	void Start()
	{
		partSize = GameObject.Find("PartSize");
		GameObject mat = GameObject.Find("PartTexture");
		GameObject color = GameObject.Find("FoliageHue");
		GameObject colorB = GameObject.Find("BarkHue");
		matArray = new Transform[12];
		colorArray = new Transform[6];
		colorBArray = new Transform[6];
		for(int i = 0; i < 12; i++)
		{
			matArray[i] = mat.transform.GetChild(i);
		}
		for(int i = 0; i < 6; i++)
		{
			colorArray[i] = color.transform.GetChild(i);
		}
		for(int i = 0; i < 6; i++)
		{
			colorBArray[i] = colorB.transform.GetChild(i);
		}
		// Each total is loaded only if its key exists. Without the key, the static Score value
		// keeps whatever it already held.
		if(PlayerPrefs.HasKey("garden1spent"))
		{
			Score.garden1Spent = PlayerPrefs.GetInt("garden1spent", 0);
		}
		if(PlayerPrefs.HasKey("garden2spent"))
		{
			Score.garden2Spent = PlayerPrefs.GetInt("garden2spent", 0);
		}
		if(PlayerPrefs.HasKey("garden3spent"))
		{
			Score.garden3Spent = PlayerPrefs.GetInt("garden3spent", 0);
		}
		if(PlayerPrefs.HasKey("garden4spent"))
		{
			Score.garden4Spent = PlayerPrefs.GetInt("garden4spent", 0);
		}
		if(PlayerPrefs.HasKey("garden5spent"))
		{
			Score.garden5Spent = PlayerPrefs.GetInt("garden5spent", 0);
		}
		if(PlayerPrefs.HasKey("garden6spent"))
		{
			Score.garden6Spent = PlayerPrefs.GetInt("garden6spent", 0);
		}
	}
	
	void Update()
	{
		
	}
	
	/// <summary>
	/// Copies the plant being built into this slot, picked by the skeleton's name. It persists the
	/// look, re-saves the part prefabs and logs the spend, then resets the part-selection GUI. If
	/// the name matches no branch, nothing is created, but the GUI reset at the end still runs.
	/// </summary>
	public void ClonePlant()
	{
		// Only the first clone into an empty slot clears the on-plant and sample highlighting and
		// switches the GUI to "AllOn". HasPlant is set here, before the copy is made.
		if(!HasPlant)
		{
			partSize.GetComponent<ClearHighlighting>().OnlyClearOnPlant();
			partSize.GetComponent<ClearHighlighting>().OnlyClearSamples();
			HasPlant = true;
			GameObject.Find("PartSize").GetComponent<ManageGUI>().SendMessage("TurnOffOn", "AllOn");
			ManageGUI.WhichGUIOn = "AllOn";
		}
		// This string decides the branch. Each skeleton always goes to a fixed suffix (tree G1,
		// sphere G2, tube G3, teeth G4, curve G5, bigtrunk G6), which must match the GardenN that
		// later reads it back.
		string name = GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton.name;
		if(name == "tree")
		{
			// The copy sits 0.05 units below the slot and takes the slot's rotation.
			plant = Instantiate(GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton, new
					Vector3(transform.position.x, transform.position.y - (float).05, transform.position.z), transform.rotation) as GameObject;
			// The copy is still a root object here, so this sets its world size. Assigning the
			// parent next keeps world transforms, so the 0.2 survives parenting and Unity
			// recomputes the local scale against the slot.
			plant.transform.localScale = new Vector3((float).2, (float).2, (float).2);
			plant.transform.parent = transform;
			// disableColliders also turns off the root collider unless it is named GardenCollider,
			// so the box collider is re-enabled only after this call.
			disableColliders();
			BoxCollider bc = plant.collider as BoxCollider;
			bc.enabled = true;
			// A thin tall box: 0.7 wide, 6 high, centred at y=3 so it spans y 0 to 6 in the
			// plant's local units. This gives the slot one clickable volume.
			bc.size = new Vector3((float).7, 6, (float).7);
			bc.center = new Vector3(0, 3, 0);
			// Stem texture name, texture scale, hue, brightness, angle and size are saved with
			// suffix G1. Reconstitute on Garden1 reads back exactly these keys.
			PlayerPrefs.SetString("CloneStemTextureG1", plant.GetComponent<ChangeMaterial>().MainStemMaterial);
			PlayerPrefs.SetFloat("CloneStemTexScaleG1", plant.GetComponent<ChangeMaterial>().SkelTexScale);
			PlayerPrefs.SetString("CloneHueG1", plant.GetComponent<ChangeMaterial>().hueSkel);
			PlayerPrefs.SetFloat("CloneBrightnessScaleG1", plant.GetComponent<ChangeMaterial>().skelbrightValue);
			PlayerPrefs.SetFloat("CloneSkelAngleG1", plant.GetComponent<ChangeMaterial>().SkelangleValue);
			PlayerPrefs.SetFloat("CloneSkelSizeG1", plant.GetComponent<ChangeMaterial>().SkelsizeValue);
			PlayerPrefs.SetString("CloneTree", "true");
			// i runs 1 to 5, so objects named T1 to T5 are found by name. Each BuildPlant deletes
			// its stored prefab before saving a fresh one.
			for(int i = 1; i < 6; i++)
			{
				var tag = "T";
				tag += i.ToString();
				GameObject.Find(tag).GetComponent<BuildPlant>().DeletePrefab();
				GameObject.Find(tag).GetComponent<BuildPlant>().SavePrefab();
			}
			// Reaches this slot and every child, including the new copy, so its nodes stop
			// accepting parts.
			gameObject.BroadcastMessage("DisableNodes");
			// The build platform spend is zeroed before the garden's spend is recorded.
			Score.buildplatformSpent = 0;
			myscore.Garden1Spent();
		}
		if(name == "sphere")
		{
			// The sphere is placed at the slot's exact height, with no 0.05 drop.
			plant = Instantiate(GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton, new
					Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			plant.transform.localScale = new Vector3(1, 1, 1);
			plant.transform.parent = transform;
			disableColliders();
			BoxCollider bc = plant.collider as BoxCollider;
			bc.enabled = true;
			// A 0.5 cube centred on the origin, matching the round shape.
			bc.size = new Vector3((float).5, (float).5, (float).5);
			bc.center = new Vector3(0, 0, 0);
			PlayerPrefs.SetString("CloneStemTextureG2", plant.GetComponent<ChangeMaterial>().MainStemMaterial);
			PlayerPrefs.SetFloat("CloneStemTexScaleG2", plant.GetComponent<ChangeMaterial>().SkelTexScale);
			PlayerPrefs.SetString("CloneHueG2", plant.GetComponent<ChangeMaterial>().hueSkel);
			PlayerPrefs.SetFloat("CloneBrightnessScaleG2", plant.GetComponent<ChangeMaterial>().skelbrightValue);
			PlayerPrefs.SetFloat("CloneSkelAngleG2", plant.GetComponent<ChangeMaterial>().SkelangleValue);
			PlayerPrefs.SetFloat("CloneSkelSizeG2", plant.GetComponent<ChangeMaterial>().SkelsizeValue);
			PlayerPrefs.SetString("CloneSphere", "true");
			// i runs 1 to 7, so S1 to S7 are re-saved; the sphere has seven part holders.
			for(int i = 1; i < 8; i++)
			{
				var tag = "S";
				tag += i.ToString();
				GameObject.Find(tag).GetComponent<BuildPlant>().DeletePrefab();
				GameObject.Find(tag).GetComponent<BuildPlant>().SavePrefab();	
			}
			gameObject.BroadcastMessage("DisableNodes");
			Score.buildplatformSpent = 0;
			myscore.Garden2Spent();
		}
		if(name == "tube")
		{
			plant = Instantiate(GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton, new
					Vector3(transform.position.x, transform.position.y - (float).05, transform.position.z), transform.rotation) as GameObject;
			plant.transform.localScale = new Vector3(1, 1, 1);
			plant.transform.parent = transform;
			disableColliders();
			BoxCollider bc = plant.collider as BoxCollider;
			bc.enabled = true;
			bc.size = new Vector3(1, 1, 1);
			bc.center = new Vector3(0, 0, 0);
			PlayerPrefs.SetString("CloneStemTextureG3", plant.GetComponent<ChangeMaterial>().MainStemMaterial);
			PlayerPrefs.SetFloat("CloneStemTexScaleG3", plant.GetComponent<ChangeMaterial>().SkelTexScale);
			PlayerPrefs.SetString("CloneHueG3", plant.GetComponent<ChangeMaterial>().hueSkel);
			PlayerPrefs.SetFloat("CloneBrightnessScaleG3", plant.GetComponent<ChangeMaterial>().skelbrightValue);
			PlayerPrefs.SetFloat("CloneSkelAngleG3", plant.GetComponent<ChangeMaterial>().SkelangleValue);
			PlayerPrefs.SetFloat("CloneSkelSizeG3", plant.GetComponent<ChangeMaterial>().SkelsizeValue);
			PlayerPrefs.SetString("CloneTube", "true");
			// i runs 1 to 6, so TU1 to TU6.
			for(int i = 1; i < 7; i++)
			{
				var tag = "TU";
				tag += i.ToString();
				GameObject.Find(tag).GetComponent<BuildPlant>().DeletePrefab();
				GameObject.Find(tag).GetComponent<BuildPlant>().SavePrefab();
			}
			gameObject.BroadcastMessage("DisableNodes");
			Score.buildplatformSpent = 0;
			myscore.Garden3Spent();
		}
		if(name == "teeth")
		{
			plant = Instantiate(GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton, new
					Vector3(transform.position.x, transform.position.y - (float).05, transform.position.z), transform.rotation) as GameObject;
			// Teeth use 0.8 scale and the same 0.7×6×0.7 box as the tree.
			plant.transform.localScale = new Vector3((float).8, (float).8, (float).8);
			plant.transform.parent = transform;
			disableColliders();
			BoxCollider bc = plant.collider as BoxCollider;
			bc.enabled = true;
			bc.size = new Vector3((float).7, 6, (float).7);
			bc.center = new Vector3(0, 3, 0);
			PlayerPrefs.SetString("CloneStemTextureG4", plant.GetComponent<ChangeMaterial>().MainStemMaterial);
			PlayerPrefs.SetFloat("CloneStemTexScaleG4", plant.GetComponent<ChangeMaterial>().SkelTexScale);
			PlayerPrefs.SetString("CloneHueG4", plant.GetComponent<ChangeMaterial>().hueSkel);
			PlayerPrefs.SetFloat("CloneBrightnessScaleG4", plant.GetComponent<ChangeMaterial>().skelbrightValue);
			PlayerPrefs.SetFloat("CloneSkelAngleG4", plant.GetComponent<ChangeMaterial>().SkelangleValue);
			PlayerPrefs.SetFloat("CloneSkelSizeG4", plant.GetComponent<ChangeMaterial>().SkelsizeValue);
			PlayerPrefs.SetString("CloneTeeth", "true");
			// i runs 1 to 5, so TE1 to TE5.
			for(int i = 1; i < 6; i++)
			{
				var tag = "TE";
				tag += i.ToString();
				GameObject.Find(tag).GetComponent<BuildPlant>().DeletePrefab();
				GameObject.Find(tag).GetComponent<BuildPlant>().SavePrefab();
			}
			gameObject.BroadcastMessage("DisableNodes");
			Score.buildplatformSpent = 0;
			myscore.Garden4Spent();
		}
		if(name == "curve")
		{
			plant = Instantiate(GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton, new
					Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			// Curve at 0.4 scale. Its box is 0.5×3×0.5 centred at y=3, so it spans y 1.5 to 4.5.
			plant.transform.localScale = new Vector3((float).4, (float).4, (float).4);
			plant.transform.parent = transform;
			disableColliders();
			BoxCollider bc = plant.collider as BoxCollider;
			bc.enabled = true;
			bc.size = new Vector3((float).5, 3, (float).5);
			bc.center = new Vector3(0, 3, 0);
			PlayerPrefs.SetString("CloneStemTextureG5", plant.GetComponent<ChangeMaterial>().MainStemMaterial);
			PlayerPrefs.SetFloat("CloneStemTexScaleG5", plant.GetComponent<ChangeMaterial>().SkelTexScale);
			PlayerPrefs.SetString("CloneHueG5", plant.GetComponent<ChangeMaterial>().hueSkel);
			PlayerPrefs.SetFloat("CloneBrightnessScaleG5", plant.GetComponent<ChangeMaterial>().skelbrightValue);
			PlayerPrefs.SetFloat("CloneSkelAngleG5", plant.GetComponent<ChangeMaterial>().SkelangleValue);
			PlayerPrefs.SetFloat("CloneSkelSizeG5", plant.GetComponent<ChangeMaterial>().SkelsizeValue);
			PlayerPrefs.SetString("CloneCurve", "true");
			// i runs 1 to 5, so C1 to C5.
			for(int i = 1; i < 6; i++)
			{
				var tag = "C";
				tag += i.ToString();
				GameObject.Find(tag).GetComponent<BuildPlant>().DeletePrefab();
				GameObject.Find(tag).GetComponent<BuildPlant>().SavePrefab();
			}
			gameObject.BroadcastMessage("DisableNodes");
			Score.buildplatformSpent = 0;
			myscore.Garden5Spent();
		}
		if(name == "bigtrunk")
		{
			plant = Instantiate(GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton, new
					Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			// Big trunk at 0.7 scale, with a 1×3×1 box centred at y=3.
			plant.transform.localScale = new Vector3((float).7, (float).7, (float).7);
			plant.transform.parent = transform;
			disableColliders();
			BoxCollider bc = plant.collider as BoxCollider;
			bc.enabled = true;
			bc.size = new Vector3(1, 3, 1);
			bc.center = new Vector3(0, 3, 0);
			PlayerPrefs.SetString("CloneStemTextureG6", plant.GetComponent<ChangeMaterial>().MainStemMaterial);
			PlayerPrefs.SetFloat("CloneStemTexScaleG6", plant.GetComponent<ChangeMaterial>().SkelTexScale);
			PlayerPrefs.SetString("CloneHueG6", plant.GetComponent<ChangeMaterial>().hueSkel);
			PlayerPrefs.SetFloat("CloneBrightnessScaleG6", plant.GetComponent<ChangeMaterial>().skelbrightValue);
			PlayerPrefs.SetFloat("CloneSkelAngleG6", plant.GetComponent<ChangeMaterial>().SkelangleValue);
			PlayerPrefs.SetFloat("CloneSkelSizeG6", plant.GetComponent<ChangeMaterial>().SkelsizeValue);
			PlayerPrefs.SetString("CloneBigTrunk", "true");
			// i runs 1 to 7, so BT1 to BT7.
			for(int i = 1; i < 8; i++)
			{
				var tag = "BT";
				tag += i.ToString();
				GameObject.Find(tag).GetComponent<BuildPlant>().DeletePrefab();
				GameObject.Find(tag).GetComponent<BuildPlant>().SavePrefab();
			}
			gameObject.BroadcastMessage("DisableNodes");
			Score.buildplatformSpent = 0;
			myscore.Garden6Spent();
		}
		// Runs after any branch, or none. It clears which part each slider and button targets, so
		// edits can't land on the plant that was just moved away.
		partSize.GetComponent<HSlider>().partNumber = null;
		for(int i = 0; i < 12; i++)
		{
			matArray[i].GetComponent<NewMaterial>().partNumber = string.Empty;
		}
		for(int i = 0; i < 6; i++)
		{
			colorArray[i].GetComponent<Hue>().partNumber = string.Empty;
		}
		for(int i = 0; i < 6; i++)
		{
			colorBArray[i].GetComponent<HueB>().partNumber = string.Empty;
		}
		// Sent on every call, whereas the earlier "AllOn" only came on the first clone.
		partSize.GetComponent<ManageGUI>().SendMessage("TurnOffOn", "AllOn");
		GameObject.Find("FoliageHue").GetComponent<GUIText>().text = "Foliage color";
		GameObject.Find("BarkHue").GetComponent<GUIText>().text = "Skin color";
		GameObject.Find("FoliageBrightness").GetComponent<GUIText>().text = "Foliage brightness";
		GameObject.Find("BarkBrightness").GetComponent<GUIText>().text = "Skin brightness";
		// Clears the shared material-mode flags and the static selection in PickOne.
		ManageGUI.UsingMat1 = false;
		ManageGUI.UsingMat4 = false;
		PickOne.WhichOne = null;
	}
	
	/// <summary>
	/// Rebuilds a saved plant in this slot from prefabN, where N comes from this object's name. It
	/// then reapplies whichever CloneXxxGN keys exist. Each key is optional, and a missing key
	/// leaves the prefab's own value.
	/// </summary>
	public void Reconstitute()
	{
		if(gameObject.name == "Garden1")
		{
			plant = Instantiate(prefab1, new
				Vector3(transform.position.x, transform.position.y - (float).05, transform.position.z), transform.rotation) as GameObject;
			BoxCollider bc = plant.collider as BoxCollider;
			bc.enabled = true;
			bc.size = new Vector3((float).7, 6, (float).7);
			bc.center = new Vector3(0, 3, 0);
			// As in ClonePlant, scale is set while the copy is still a root object, so parenting
			// keeps it as the world size.
			plant.transform.localScale = new Vector3((float).2, (float).2, (float).2);
			plant.transform.parent = transform;
			gameObject.BroadcastMessage("DisableNodes");
		}
		if(gameObject.name == "Garden2")
		{
			plant = Instantiate(prefab2, new
				Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			BoxCollider bc = plant.collider as BoxCollider;
			bc.enabled = true;
			bc.size = new Vector3((float).5, 1, (float).5);
			bc.center = new Vector3(0, 0, 0);
			// Resets the first child's rotation to 270° on X. If CloneSkelAngleG2 exists, the
			// block below replaces this with (0, 0, angle).
			plant.transform.GetChild(0).localEulerAngles = new Vector3(270, 0, 0);
			plant.transform.localScale = new Vector3(1, 1, 1);
			plant.transform.parent = transform;
			gameObject.BroadcastMessage("DisableNodes");
		}
		if(gameObject.name == "Garden3")
		{
			plant = Instantiate(prefab3, new
				Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			// For the tube, the first child's mesh and those of all "TU"-tagged objects are
			// hidden. Wait shows them again once it has fixed the rotation.
			plant.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
			TUchildren = GameObject.FindGameObjectsWithTag("TU");
			for(int i = 0; i < TUchildren.Length; i++)
				{
					TUchildren[i].transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
				}
			// This box is resized but not re-enabled here, unlike the other gardens.
			BoxCollider bc = plant.collider as BoxCollider;
			bc.size = new Vector3(1, 1, 1);
			bc.center = new Vector3(0, 0, 0);
			// Wait runs only after this method returns. Its 270° rotation of the first child
			// therefore replaces any saved CloneSkelAngleG3 angle applied further down.
			StartCoroutine("Wait");
			plant.transform.localScale = new Vector3(1, 1, 1);
			plant.transform.parent = transform;
			gameObject.BroadcastMessage("DisableNodes");
		}
		if(gameObject.name == "Garden4")
		{
			plant = Instantiate(prefab4, new
				Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			BoxCollider bc = plant.collider as BoxCollider;
			bc.enabled = true;
			bc.size = new Vector3((float).7, 6, (float).7);
			bc.center = new Vector3(0, 3, 0);
			plant.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, 0);
			plant.transform.localScale = new Vector3((float).8, (float).8, (float).8);
			plant.transform.parent = transform;
			gameObject.BroadcastMessage("DisableNodes");
		}
		if(gameObject.name == "Garden5")
		{
			plant = Instantiate(prefab5, new
				Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			BoxCollider bc = plant.collider as BoxCollider;
			bc.enabled = true;
			bc.size = new Vector3((float).5, 3, (float).5);
			bc.center = new Vector3(0, 3, 0);
			plant.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, 0);
			plant.transform.localScale = new Vector3((float).4, (float).4, (float).4);
			plant.transform.parent = transform;
			gameObject.BroadcastMessage("DisableNodes");
		}
		if(gameObject.name == "Garden6")
		{
			plant = Instantiate(prefab6, new
				Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation) as GameObject;
			BoxCollider bc = plant.collider as BoxCollider;
			bc.enabled = true;
			bc.size = new Vector3(1, 3, 1);
			bc.center = new Vector3(0, 3, 0);
			plant.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, 0);
			plant.transform.localScale = new Vector3((float).7, (float).7, (float).7);
			plant.transform.parent = transform;
			gameObject.BroadcastMessage("DisableNodes");
		}
		// Set whatever the slot name was, even if no prefab branch matched.
		HasPlant = true;
		// Each setting below targets the plant's first child and its first material. Reading
		// renderer.materials gives per-renderer instances, so the prefab's shared material is left
		// unchanged.
		if(gameObject.name == "Garden1")
		{
			if(PlayerPrefs.HasKey("CloneStemTextureG1"))
		 	{
				// Texture names are mapped to assets in Textures. Unknown names leave the prefab
				// texture.
				whichtex = PlayerPrefs.GetString("CloneStemTextureG1");
				Textures(whichtex);
			}
			if(PlayerPrefs.HasKey("CloneSkelAngleG1"))
			{
				skelangle = PlayerPrefs.GetFloat("CloneSkelAngleG1");
				// The whole local rotation is replaced by a Z-only angle, dropping any X or Y
				// rotation set above.
				plant.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, skelangle);
			}
			if(PlayerPrefs.HasKey("CloneSkelSizeG1"))
			{
				skelsize = PlayerPrefs.GetFloat("CloneSkelSizeG1");
				// Uniform scale, so a saved 1.5 becomes (1.5, 1.5, 1.5).
				plant.transform.GetChild(0).localScale = new Vector3(skelsize, skelsize, skelsize);
			}
			if(PlayerPrefs.HasKey("CloneStemTexScaleG1"))
			{
				float texScale = PlayerPrefs.GetFloat("CloneStemTexScaleG1");
        		plant.transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(texScale, texScale);
			}
			// The hue is only read here; it takes effect in the brightness block below.
			if(PlayerPrefs.HasKey("CloneHueG1"))
			{
				texHue = PlayerPrefs.GetString("CloneHueG1");
			}
			// Builds a tint that keeps only the hue's channels. For example, hue "yellow" with
			// brightness 0.6 gives (0.6, 0.6, 0, 1), and any other or missing hue gives grey (0.6,
			// 0.6, 0.6, 1).
			if(PlayerPrefs.HasKey("CloneBrightnessScaleG1"))
			{
				texBrightness = PlayerPrefs.GetFloat("CloneBrightnessScaleG1");
				if(texHue == "red")
				{
					brightness = new Color(texBrightness, 0, 0, 1);
				}
				else if(texHue == "blue")
				{
					brightness = new Color(0, 0, texBrightness, 1);
				}
				else if(texHue == "yellow")
				{
					brightness = new Color(texBrightness, texBrightness, 0, 1);
				}
				else if(texHue == "green")
				{
					brightness = new Color(0, texBrightness, 0, 1);
				}
				else if(texHue == "purple")
				{
					brightness = new Color(texBrightness, 0, texBrightness, 1);
				}
				else
				{
					brightness = new Color(texBrightness, texBrightness, texBrightness, 1);
				}
				plant.transform.GetChild(0).renderer.materials[0].color = brightness;
			}
		}
		// Garden2 through Garden6 repeat the Garden1 restore with their own key suffix.
		if(gameObject.name == "Garden2")
		{
			if(PlayerPrefs.HasKey("CloneStemTextureG2"))
		 	{
				string whichTex = PlayerPrefs.GetString("CloneStemTextureG2");
				Textures(whichTex);
			}
			if(PlayerPrefs.HasKey("CloneSkelAngleG2"))
			{
				skelangle = PlayerPrefs.GetFloat("CloneSkelAngleG2");
				plant.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, skelangle);
			}
			if(PlayerPrefs.HasKey("CloneSkelSizeG2"))
			{
				skelsize = PlayerPrefs.GetFloat("CloneSkelSizeG2");
				plant.transform.GetChild(0).localScale = new Vector3(skelsize, skelsize, skelsize);
			}
			if(PlayerPrefs.HasKey("CloneStemTexScaleG2"))
			{
				float texScale = PlayerPrefs.GetFloat("CloneStemTexScaleG2");
        		plant.transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(texScale, texScale);
			}
			if(PlayerPrefs.HasKey("CloneHueG2"))
			{
				texHue = PlayerPrefs.GetString("CloneHueG2");
			}
			if(PlayerPrefs.HasKey("CloneBrightnessScaleG2"))
			{
				texBrightness = PlayerPrefs.GetFloat("CloneBrightnessScaleG2");
				if(texHue == "red")
				{
					brightness = new Color(texBrightness, 0, 0, 1);
				}
				else if(texHue == "blue")
				{
					brightness = new Color(0, 0, texBrightness, 1);
				}
				else if(texHue == "yellow")
				{
					brightness = new Color(texBrightness, texBrightness, 0, 1);
				}
				else if(texHue == "green")
				{
					brightness = new Color(0, texBrightness, 0, 1);
				}
				else if(texHue == "purple")
				{
					brightness = new Color(texBrightness, 0, texBrightness, 1);
				}
				else
				{
					brightness = new Color(texBrightness, texBrightness, texBrightness, 1);
				}
				plant.transform.GetChild(0).renderer.materials[0].color = brightness;
			}
		}
		if(gameObject.name == "Garden3")
		{
			if(PlayerPrefs.HasKey("CloneStemTextureG3"))
		 	{
				string whichTex = PlayerPrefs.GetString("CloneStemTextureG3");
				Textures(whichTex);
			}
			if(PlayerPrefs.HasKey("CloneSkelAngleG3"))
			{
				skelangle = PlayerPrefs.GetFloat("CloneSkelAngleG3");
				plant.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, skelangle);
			}
			if(PlayerPrefs.HasKey("CloneSkelSizeG3"))
			{
				skelsize = PlayerPrefs.GetFloat("CloneSkelSizeG3");
				plant.transform.GetChild(0).localScale = new Vector3(skelsize, skelsize, skelsize);
			}
			if(PlayerPrefs.HasKey("CloneStemTexScaleG3"))
			{
				float texScale = PlayerPrefs.GetFloat("CloneStemTexScaleG3");
        		plant.transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(texScale, texScale);
			}
			if(PlayerPrefs.HasKey("CloneHueG3"))
			{
				texHue = PlayerPrefs.GetString("CloneHueG3");
			}
			if(PlayerPrefs.HasKey("CloneBrightnessScaleG3"))
			{
				texBrightness = PlayerPrefs.GetFloat("CloneBrightnessScaleG3");
				if(texHue == "red")
				{
					brightness = new Color(texBrightness, 0, 0, 1);
				}
				else if(texHue == "blue")
				{
					brightness = new Color(0, 0, texBrightness, 1);
				}
				else if(texHue == "yellow")
				{
					brightness = new Color(texBrightness, texBrightness, 0, 1);
				}
				else if(texHue == "green")
				{
					brightness = new Color(0, texBrightness, 0, 1);
				}
				else if(texHue == "purple")
				{
					brightness = new Color(texBrightness, 0, texBrightness, 1);
				}
				else
				{
					brightness = new Color(texBrightness, texBrightness, texBrightness, 1);
				}
				plant.transform.GetChild(0).renderer.materials[0].color = brightness;
			}
		}
		if(gameObject.name == "Garden4")
		{
			if(PlayerPrefs.HasKey("CloneStemTextureG4"))
		 	{
				string whichTex = PlayerPrefs.GetString("CloneStemTextureG4");
				Textures(whichTex);
			}
			if(PlayerPrefs.HasKey("CloneSkelAngleG4"))
			{
				skelangle = PlayerPrefs.GetFloat("CloneSkelAngleG4");
				plant.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, skelangle);
			}
			if(PlayerPrefs.HasKey("CloneSkelSizeG4"))
			{
				skelsize = PlayerPrefs.GetFloat("CloneSkelSizeG4");
				plant.transform.GetChild(0).localScale = new Vector3(skelsize, skelsize, skelsize);
			}
			if(PlayerPrefs.HasKey("CloneStemTexScaleG4"))
			{
				float texScale = PlayerPrefs.GetFloat("CloneStemTexScaleG4");
        		plant.transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(texScale, texScale);
			}
			if(PlayerPrefs.HasKey("CloneHueG4"))
			{
				texHue = PlayerPrefs.GetString("CloneHueG4");
			}
			if(PlayerPrefs.HasKey("CloneBrightnessScaleG4"))
			{
				texBrightness = PlayerPrefs.GetFloat("CloneBrightnessScaleG4");
				if(texHue == "red")
				{
					brightness = new Color(texBrightness, 0, 0, 1);
				}
				else if(texHue == "blue")
				{
					brightness = new Color(0, 0, texBrightness, 1);
				}
				else if(texHue == "yellow")
				{
					brightness = new Color(texBrightness, texBrightness, 0, 1);
				}
				else if(texHue == "green")
				{
					brightness = new Color(0, texBrightness, 0, 1);
				}
				else if(texHue == "purple")
				{
					brightness = new Color(texBrightness, 0, texBrightness, 1);
				}
				else
				{
					brightness = new Color(texBrightness, texBrightness, texBrightness, 1);
				}
				plant.transform.GetChild(0).renderer.materials[0].color = brightness;
			}
		}
		if(gameObject.name == "Garden5")
		{
			if(PlayerPrefs.HasKey("CloneStemTextureG5"))
		 	{
				string whichTex = PlayerPrefs.GetString("CloneStemTextureG5");
				Textures(whichTex);
			}
			if(PlayerPrefs.HasKey("CloneSkelAngleG5"))
			{
				skelangle = PlayerPrefs.GetFloat("CloneSkelAngleG5");
				plant.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, skelangle);
			}
			if(PlayerPrefs.HasKey("CloneSkelSizeG5"))
			{
				skelsize = PlayerPrefs.GetFloat("CloneSkelSizeG5");
				plant.transform.GetChild(0).localScale = new Vector3(skelsize, skelsize, skelsize);
				// On the curve, the particle system on the seventh child of the first child also
				// takes the saved size as its start size. The first child therefore needs at least
				// seven children.
				plant.transform.GetChild(0).GetChild(6).GetComponent<ParticleSystem>().startSize = skelsize;
			}
			if(PlayerPrefs.HasKey("CloneStemTexScaleG5"))
			{
				float texScale = PlayerPrefs.GetFloat("CloneStemTexScaleG5");
        		plant.transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(texScale, texScale);
			}
			if(PlayerPrefs.HasKey("CloneHueG5"))
			{
				texHue = PlayerPrefs.GetString("CloneHueG5");
			}
			if(PlayerPrefs.HasKey("CloneBrightnessScaleG5"))
			{
				texBrightness = PlayerPrefs.GetFloat("CloneBrightnessScaleG5");
				if(texHue == "red")
				{
					brightness = new Color(texBrightness, 0, 0, 1);
				}
				else if(texHue == "blue")
				{
					brightness = new Color(0, 0, texBrightness, 1);
				}
				else if(texHue == "yellow")
				{
					brightness = new Color(texBrightness, texBrightness, 0, 1);
				}
				else if(texHue == "green")
				{
					brightness = new Color(0, texBrightness, 0, 1);
				}
				else if(texHue == "purple")
				{
					brightness = new Color(texBrightness, 0, texBrightness, 1);
				}
				else
				{
					brightness = new Color(texBrightness, texBrightness, texBrightness, 1);
				}
				plant.transform.GetChild(0).renderer.materials[0].color = brightness;
			}
		}
		if(gameObject.name == "Garden6")
		{
			if(PlayerPrefs.HasKey("CloneStemTextureG6"))
		 	{
				string whichTex = PlayerPrefs.GetString("CloneStemTextureG6");
				Textures(whichTex);
			}
			if(PlayerPrefs.HasKey("CloneSkelAngleG6"))
			{
				skelangle = PlayerPrefs.GetFloat("CloneSkelAngleG6");
				plant.transform.GetChild(0).localEulerAngles = new Vector3(0, 0, skelangle);
			}
			if(PlayerPrefs.HasKey("CloneSkelSizeG6"))
			{
				skelsize = PlayerPrefs.GetFloat("CloneSkelSizeG6");
				plant.transform.GetChild(0).localScale = new Vector3(skelsize, skelsize, skelsize);
			}
			if(PlayerPrefs.HasKey("CloneStemTexScaleG6"))
			{
				float texScale = PlayerPrefs.GetFloat("CloneStemTexScaleG6");
        		plant.transform.GetChild(0).renderer.materials[0].mainTextureScale = new Vector2(texScale, texScale);
			}
			if(PlayerPrefs.HasKey("CloneHueG6"))
			{
				texHue = PlayerPrefs.GetString("CloneHueG6");
			}
			if(PlayerPrefs.HasKey("CloneBrightnessScaleG6"))
			{
				texBrightness = PlayerPrefs.GetFloat("CloneBrightnessScaleG6");
				if(texHue == "red")
				{
					brightness = new Color(texBrightness, 0, 0, 1);
				}
				else if(texHue == "blue")
				{
					brightness = new Color(0, 0, texBrightness, 1);
				}
				else if(texHue == "yellow")
				{
					brightness = new Color(texBrightness, texBrightness, 0, 1);
				}
				else if(texHue == "green")
				{
					brightness = new Color(0, texBrightness, 0, 1);
				}
				else if(texHue == "purple")
				{
					brightness = new Color(texBrightness, 0, texBrightness, 1);
				}
				else
				{
					brightness = new Color(texBrightness, texBrightness, texBrightness, 1);
				}
				plant.transform.GetChild(0).renderer.materials[0].color = brightness;
			}
		}
	}
	
	/// <summary>
	/// Maps a saved stem texture name to an asset on the plant's first child. Only "MatSkeleton1"
	/// depends on the slot name; the others use one shared texture each. Any unmatched name leaves
	/// the texture unchanged.
	/// </summary>
	void Textures(string whichtex)
	{
		if(whichtex == "MatSkeleton1")
		{
			if(gameObject.name == "Garden1")
			{
				plant.transform.GetChild(0).renderer.materials[0].mainTexture = SkelTreeO;
			}
			else if(gameObject.name == "Garden2")
			{
				plant.transform.GetChild(0).renderer.materials[0].mainTexture = SkelSphereO;
			}
			else if(gameObject.name == "Garden3")
			{
				plant.transform.GetChild(0).renderer.materials[0].mainTexture = SkelTubeO;
			}
			else if(gameObject.name == "Garden4")
			{
				plant.transform.GetChild(0).renderer.materials[0].mainTexture = SkelTeethO;
			}
			else if(gameObject.name == "Garden5")
			{
				plant.transform.GetChild(0).renderer.materials[0].mainTexture = SkelCurveO;
			}
			else if(gameObject.name == "Garden6")
			{
				plant.transform.GetChild(0).renderer.materials[0].mainTexture = SkelBigTrunkO;
			}
		}
		else if(whichtex == "MatSkeleton2")
		{
			plant.transform.GetChild(0).renderer.materials[0].mainTexture = bark2;
		}
		else if(whichtex == "MatSkeleton3")
		{
			plant.transform.GetChild(0).renderer.materials[0].mainTexture = bark3;
		}
		else if(whichtex == "MatSkeleton4")
		{
			plant.transform.GetChild(0).renderer.materials[0].mainTexture = noBark;
		}
		else if(whichtex == "MatSkeleton5")
		{
			plant.transform.GetChild(0).renderer.materials[0].mainTexture = bark5;
		}
		else if(whichtex == "MatSkeleton6")
		{
			plant.transform.GetChild(0).renderer.materials[0].mainTexture = bark6;
		}
		else if(whichtex == "MatSkeleton7")
		{
			plant.transform.GetChild(0).renderer.materials[0].mainTexture = bark7;
		}
		else if(whichtex == "MatSkeleton8")
		{
			plant.transform.GetChild(0).renderer.materials[0].mainTexture = bark8;
		}
		else if(whichtex == "MatSkeleton9")
		{
			plant.transform.GetChild(0).renderer.materials[0].mainTexture = bark9;
		}
		else if(whichtex == "MatSkeleton10")
		{
			plant.transform.GetChild(0).renderer.materials[0].mainTexture = bark10;
		}
		else if(whichtex == "MatSkeleton11")
		{
			plant.transform.GetChild(0).renderer.materials[0].mainTexture = bark11;
		}
		else if(whichtex == "MatSkeleton12")
		{
			plant.transform.GetChild(0).renderer.materials[0].mainTexture = bark12;
		}
	}
	
	/// <summary>
	/// Turns off every collider under the plant except those on objects named "GardenCollider". Per
	/// Unity's default, GetComponentsInChildren skips inactive objects, so colliders on inactive
	/// children keep their state.
	/// </summary>
	public void disableColliders()
	{
		colliders = plant.GetComponentsInChildren<Collider>();
		foreach(Collider child in colliders)
		{
			if(child.transform.name != "GardenCollider")
			{
				child.enabled = false;
			}
			else
			{
				child.enabled = true;
			}
		}
	}
	
	/// <summary>
	/// Turns the plant's root collider back on after disableColliders has switched it off.
	/// </summary>
	public void enableMainCollider()
	{
		plant.collider.enabled = true;
	}
	
	/// <summary>
	/// Empties this slot. For the matching garden, it removes the saved look and prefabs, makes the
	/// skeleton clickable again and refunds the spend. The per-garden part runs only while HasPlant
	/// is true, but the destroy, HasPlant reset and score refresh at the end always run.
	/// </summary>
	public void RemoveClone()
	{
		if(gameObject.name == "Garden1" & HasPlant == true)
		{
			// The stem texture, texture scale, hue, brightness and CloneTree keys are deleted. The
			// CloneSkelAngleG1 and CloneSkelSizeG1 keys are not, so a later Reconstitute on
			// Garden1 still finds them.
			PlayerPrefs.DeleteKey("CloneStemTextureG1");
			PlayerPrefs.DeleteKey("CloneStemTexScaleG1");
			PlayerPrefs.DeleteKey("CloneHueG1");
			PlayerPrefs.DeleteKey("CloneBrightnessScaleG1");
			PlayerPrefs.DeleteKey("CloneTree");
			// Only deletes the T1 to T5 prefabs; nothing is saved again here.
			for(int i = 1; i < 6; i++)
			{
				var tag = "T";
				tag += i.ToString();
				GameObject.Find(tag).GetComponent<BuildPlant>().DeletePrefab();
			}
			// GameObject.Find only returns active objects, so TreeSkel must be active for its
			// renderer and collider to be switched back on.
			GameObject skel = GameObject.Find("TreeSkel");
			skel.GetComponent<MeshRenderer>().enabled = true;
			skel.GetComponent<Collider>().enabled = true;
			// The recorded spend is passed negated, then cleared in memory and in PlayerPrefs. For
			// example, a spend of 40 gives SpentPoints = -40 and then 0.
			myscore.SpentPoints = -Score.garden1Spent;
			Score.garden1Spent = 0;
			PlayerPrefs.SetInt("garden1spent", 0);
		}
		// Garden2 to Garden6 repeat this cleanup with their own keys, part names and skeleton
		// object.
		if(gameObject.name == "Garden2" & HasPlant == true)
		{
			PlayerPrefs.DeleteKey("CloneStemTextureG2");
			PlayerPrefs.DeleteKey("CloneStemTexScaleG2");
			PlayerPrefs.DeleteKey("CloneHueG2");
			PlayerPrefs.DeleteKey("CloneBrightnessScaleG2");
			PlayerPrefs.DeleteKey("CloneSphere");
			for(int i = 1; i < 8; i++)
			{
				var tag = "S";
				tag += i.ToString();
				GameObject.Find(tag).GetComponent<BuildPlant>().DeletePrefab();
			}
			GameObject skel = GameObject.Find("SphereSkel");
			skel.GetComponent<MeshRenderer>().enabled = true;
			skel.GetComponent<Collider>().enabled = true;
			myscore.SpentPoints = -Score.garden2Spent;
			Score.garden2Spent = 0;
			PlayerPrefs.SetInt("garden2spent", 0);
		}
		if(gameObject.name == "Garden3" & HasPlant == true)
		{
			PlayerPrefs.DeleteKey("CloneStemTextureG3");
			PlayerPrefs.DeleteKey("CloneStemTexScaleG3");
			PlayerPrefs.DeleteKey("CloneHueG3");
			PlayerPrefs.DeleteKey("CloneBrightnessScaleG3");
			PlayerPrefs.DeleteKey("CloneTube");
			for(int i = 1; i < 7; i++)
			{
				var tag = "TU";
				tag += i.ToString();
				GameObject.Find(tag).GetComponent<BuildPlant>().DeletePrefab();
			}
			GameObject skel = GameObject.Find("TubeSkel");
			skel.GetComponent<MeshRenderer>().enabled = true;
			skel.GetComponent<Collider>().enabled = true;
			myscore.SpentPoints = -Score.garden3Spent;
			Score.garden3Spent = 0;
			PlayerPrefs.SetInt("garden3spent", 0);
		}
		if(gameObject.name == "Garden4" & HasPlant == true)
		{
			PlayerPrefs.DeleteKey("CloneStemTextureG4");
			PlayerPrefs.DeleteKey("CloneStemTexScaleG4");
			PlayerPrefs.DeleteKey("CloneHueG4");
			PlayerPrefs.DeleteKey("CloneBrightnessScaleG4");
			PlayerPrefs.DeleteKey("CloneTeeth");
			for(int i = 1; i < 6; i++)
			{
				var tag = "TE";
				tag += i.ToString();
				GameObject.Find(tag).GetComponent<BuildPlant>().DeletePrefab();
			}
			GameObject skel = GameObject.Find("TeethSkel");
			skel.GetComponent<MeshRenderer>().enabled = true;
			skel.GetComponent<Collider>().enabled = true;
			myscore.SpentPoints = -Score.garden4Spent;
			Score.garden4Spent = 0;
			PlayerPrefs.SetInt("garden4spent", 0);
		}
		if(gameObject.name == "Garden5" & HasPlant == true)
		{
			PlayerPrefs.DeleteKey("CloneStemTextureG5");
			PlayerPrefs.DeleteKey("CloneStemTexScaleG5");
			PlayerPrefs.DeleteKey("CloneHueG5");
			PlayerPrefs.DeleteKey("CloneBrightnessScaleG5");
			PlayerPrefs.DeleteKey("CloneCurve");
			for(int i = 1; i < 6; i++)
			{
				var tag = "C";
				tag += i.ToString();
				GameObject.Find(tag).GetComponent<BuildPlant>().DeletePrefab();
			}
			GameObject skel = GameObject.Find("CurveSkel");
			skel.GetComponent<MeshRenderer>().enabled = true;
			skel.GetComponent<Collider>().enabled = true;
			myscore.SpentPoints = -Score.garden5Spent;
			Score.garden5Spent = 0;
			PlayerPrefs.SetInt("garden5spent", 0);
		}
		if(gameObject.name == "Garden6" & HasPlant == true)
		{
			PlayerPrefs.DeleteKey("CloneStemTextureG6");
			PlayerPrefs.DeleteKey("CloneStemTexScaleG6");
			PlayerPrefs.DeleteKey("CloneHueG6");
			PlayerPrefs.DeleteKey("CloneBrightnessScaleG6");
			PlayerPrefs.DeleteKey("CloneBigTrunk");
			for(int i = 1; i < 8; i++)
			{
				var tag = "BT";
				tag += i.ToString();
				GameObject.Find(tag).GetComponent<BuildPlant>().DeletePrefab();
			}
			GameObject skel = GameObject.Find("BigTrunkSkel");
			skel.GetComponent<MeshRenderer>().enabled = true;
			skel.GetComponent<Collider>().enabled = true;
			myscore.SpentPoints = -Score.garden6Spent;
			Score.garden6Spent = 0;
			PlayerPrefs.SetInt("garden6spent", 0);
		}
		// Unity defers Destroy to the end of the frame, so the plant is still in the scene until
		// then.
		Destroy(plant);
		HasPlant = false;
		partsdictionary.GetComponent<ScoreDictionary>().ClearParts();
		GameObject ui = GameObject.Find("GUIScore");
		// Shows the available points after any refund above.
		ui.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
	}
	
	/// <summary>
	/// Coroutine started only by the Garden3 branch of Reconstitute. After a 0.01 s wait, it sets
	/// the tube's first child to 270° on X and shows the meshes that were hidden.
	/// </summary>
	IEnumerator Wait()
	{
		yield return new WaitForSeconds((float).01);
		plant.transform.GetChild(0).localEulerAngles = new Vector3(270, 0, 0);
		plant.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
		// Searched again rather than reused, so it also catches "TU" objects that became active
		// since Reconstitute.
		TUchildren = GameObject.FindGameObjectsWithTag("TU");
		for(int i = 0; i < TUchildren.Length; i++)
			{
				TUchildren[i].transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
			}
	}
}
