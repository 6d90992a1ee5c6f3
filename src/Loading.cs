/*
 * Rebuilds saved plants from PlayerPrefs when the scene starts. Start copies saved plant names
 * into two sets of six labels, then starts a coroutine that calls Load on a later frame. Load
 * checks six clone keys, each tied to one garden object, plus a "skel" key for the plant on
 * PlantPlatform. For each key present it has the Clone or GetSkeleton component rebuild the
 * skeleton, calls AddParts for that skeleton's slot names, resets colliders and hides the matching
 * skeleton picker. AddParts turns one saved slot value into a part by setting the static
 * PickOne.WhichOne and messaging the slot object.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	/// <summary>
	/// Six plant labels, paired by number with the garden labels below; each is written only when
	/// its saved name exists, so without a save it keeps the text it already has.
	/// </summary>
	public Transform label1;
	public Transform label2;
	public Transform label3;
	public Transform label4;
	public Transform label5;
	public Transform label6;

	/// <summary>
	/// Six garden labels; each always gets text, either the saved name or a fixed default, and
	/// carries a PlantNameScript that Start may switch off.
	/// </summary>
	public Transform garden1label;
	public Transform garden2label;
	public Transform garden3label;
	public Transform garden4label;
	public Transform garden5label;
	public Transform garden6label;

	void Start () {
		// Slot N reads the key "PlantNlabel"; for example, if "Plant3label" holds a name, both
		// label3 and garden3label show it, otherwise only garden3label is set, to its default.
		if(PlayerPrefs.HasKey("Plant1label")){
			label1.GetComponent<GUIText>().text = PlayerPrefs.GetString("Plant1label");
			garden1label.GetComponent<GUIText>().text = PlayerPrefs.GetString("Plant1label");
		} else {
			garden1label.GetComponent<GUIText>().text = "PETUNIA";
		}
		
		if(PlayerPrefs.HasKey("Plant2label")){
			label2.GetComponent<GUIText>().text = PlayerPrefs.GetString("Plant2label");
			garden2label.GetComponent<GUIText>().text = PlayerPrefs.GetString("Plant2label");
		} else {
			garden2label.GetComponent<GUIText>().text = "MYSTIC";
		}
		if(PlayerPrefs.HasKey("Plant3label")){
			label3.GetComponent<GUIText>().text = PlayerPrefs.GetString("Plant3label");
			garden3label.GetComponent<GUIText>().text = PlayerPrefs.GetString("Plant3label");
		} else {
			garden3label.GetComponent<GUIText>().text = "RAFERTY";
		}
		
		if(PlayerPrefs.HasKey("Plant4label")){
			label4.GetComponent<GUIText>().text = PlayerPrefs.GetString("Plant4label");
			garden4label.GetComponent<GUIText>().text = PlayerPrefs.GetString("Plant4label");
		} else {
			garden4label.GetComponent<GUIText>().text = "STAR";
		}
		
		if(PlayerPrefs.HasKey("Plant5label")){
			label5.GetComponent<GUIText>().text = PlayerPrefs.GetString("Plant5label");
			garden5label.GetComponent<GUIText>().text = PlayerPrefs.GetString("Plant5label");
		} else {
			garden5label.GetComponent<GUIText>().text = "BENT";
		}
		
		if(PlayerPrefs.HasKey("Plant6label")){
			label6.GetComponent<GUIText>().text = PlayerPrefs.GetString("Plant6label");
			garden6label.GetComponent<GUIText>().text = PlayerPrefs.GetString("Plant6label");
		} else {
			garden6label.GetComponent<GUIText>().text = "BIG BEN";
		}
		// When the BuildPlantCamera object's camera is off, the PlantNameScript on all six garden
		// labels is disabled; when it is on they keep their current state. That object must exist
		// and be active, or the camera access throws.
		if(!GameObject.Find("BuildPlantCamera").camera.enabled){
			garden1label.GetComponent<PlantNameScript>().enabled = false;
			garden2label.GetComponent<PlantNameScript>().enabled = false;
			garden3label.GetComponent<PlantNameScript>().enabled = false;
			garden4label.GetComponent<PlantNameScript>().enabled = false;
			garden5label.GetComponent<PlantNameScript>().enabled = false;
			garden6label.GetComponent<PlantNameScript>().enabled = false;
		}
		// The coroutine is started by its method name as a string, so renaming WaitTillLoad means
		// changing this string too.
		StartCoroutine("WaitTillLoad");
	}

	/// <summary>
	/// Unity resumes a coroutine that yields a plain value such as this bool on the next frame, so
	/// Load runs one frame after Start rather than inside it.
	/// </summary>
	IEnumerator WaitTillLoad() {
		yield return (!Application.isLoadingLevel);
		Load();
	}

	/// <summary>
	/// Each clone block pairs a key, a GardenN object, a slot prefix and a slot count:
	/// CloneTree/Garden1/T 5, CloneSphere/Garden2/S 7, CloneTube/Garden3/TU 6,
	/// CloneTeeth/Garden4/TE 5, CloneCurve/Garden5/C 5, CloneBigTrunk/Garden6/BT 7. The blocks are
	/// independent, and only each key's existence is checked, not its value.
	/// </summary>
	void Load () {
		if(PlayerPrefs.HasKey("CloneTree")){
			GameObject.Find("Garden1").GetComponent<Clone>().Reconstitute();	
			// i runs from 1 to 5, giving slot names "T1" to "T5", all added after Reconstitute has
			// run for this garden.
			for(int i = 1; i < 6; i++)
			{
				string slot = "T";
				slot = slot + i.ToString();
				AddParts(slot);
			}
			GameObject.Find("Garden1").GetComponent<Clone>().disableColliders();
			GameObject.Find("Garden1").GetComponent<Clone>().enableMainCollider();
			// TreeSkel is one of the picker objects MakeTree handles; with its renderer and
			// collider off it can be neither seen nor clicked, since OnMouseDown needs a collider.
			// Every block below does the same for its own picker.
			GameObject skel = GameObject.Find("TreeSkel");
			skel.GetComponent<MeshRenderer>().enabled = false;
			skel.GetComponent<Collider>().enabled = false;
		}
		if(PlayerPrefs.HasKey("CloneSphere")){
			GameObject.Find("Garden2").GetComponent<Clone>().Reconstitute();	
			for(int i = 1; i < 8; i++)
			{
				string slot = "S";
				slot = slot + i.ToString();
				AddParts(slot);
			}
			GameObject.Find("Garden2").GetComponent<Clone>().disableColliders();
			GameObject.Find("Garden2").GetComponent<Clone>().enableMainCollider();
			GameObject skel = GameObject.Find("SphereSkel");
			skel.GetComponent<MeshRenderer>().enabled = false;
			skel.GetComponent<Collider>().enabled = false;
		}
		if(PlayerPrefs.HasKey("CloneTube")){
			GameObject.Find("Garden3").GetComponent<Clone>().Reconstitute();		
			for(int i = 1; i < 7; i++)
			{
				string slot = "TU";
				slot = slot + i.ToString();
				AddParts(slot);
			}
			GameObject.Find("Garden3").GetComponent<Clone>().disableColliders();
			GameObject.Find("Garden3").GetComponent<Clone>().enableMainCollider();
			GameObject skel = GameObject.Find("TubeSkel");
			skel.GetComponent<MeshRenderer>().enabled = false;
			skel.GetComponent<Collider>().enabled = false;
		}
		if(PlayerPrefs.HasKey("CloneTeeth")){
			GameObject.Find("Garden4").GetComponent<Clone>().Reconstitute();
			for(int i = 1; i < 6; i++)
			{
				string slot = "TE";
				slot = slot + i.ToString();
				AddParts(slot);
			}
			GameObject.Find("Garden4").GetComponent<Clone>().disableColliders();
			GameObject.Find("Garden4").GetComponent<Clone>().enableMainCollider();
			GameObject skel = GameObject.Find("TeethSkel");
			skel.GetComponent<MeshRenderer>().enabled = false;
			skel.GetComponent<Collider>().enabled = false;
		}
		if(PlayerPrefs.HasKey("CloneCurve")){
			GameObject.Find("Garden5").GetComponent<Clone>().Reconstitute();
			for(int i = 1; i < 6; i++)
			{
				string slot = "C";
				slot = slot + i.ToString();
				AddParts(slot);
			}
			GameObject.Find("Garden5").GetComponent<Clone>().disableColliders();
			GameObject.Find("Garden5").GetComponent<Clone>().enableMainCollider();
			GameObject skel = GameObject.Find("CurveSkel");
			skel.GetComponent<MeshRenderer>().enabled = false;
			skel.GetComponent<Collider>().enabled = false;
		}
		if(PlayerPrefs.HasKey("CloneBigTrunk")){
			GameObject.Find("Garden6").GetComponent<Clone>().Reconstitute();	
			for(int i = 1; i < 8; i++)
			{
				string slot = "BT";
				slot = slot + i.ToString();
				AddParts(slot);
			}
			GameObject.Find("Garden6").GetComponent<Clone>().disableColliders();
			GameObject.Find("Garden6").GetComponent<Clone>().enableMainCollider();
			GameObject skel = GameObject.Find("BigTrunkSkel");
			skel.GetComponent<MeshRenderer>().enabled = false;
			skel.GetComponent<Collider>().enabled = false;
		}

		// The stored value names the holder built on PlantPlatform, using the same strings
		// MakeTree passes to MakeSkeleton. Reconstitute gets any stored value, but parts are added
		// and a picker hidden only for the six known names.
		if(PlayerPrefs.HasKey("skel")){
			string plantskel = PlayerPrefs.GetString("skel");
			// The flag is static, so clearing it here before Reconstitute affects every
			// GetSkeleton instance.
			GetSkeleton.hasSkeleton = false;
			GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().Reconstitute(plantskel);
			if(plantskel == "TreeHolder"){
				for(int i = 1; i < 6; i++)
				{
					string slot = "T";
					slot = slot + i.ToString();
					AddParts(slot);
				}
				GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().disableColliders();
				GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().enableMainCollider();
				GameObject skel = GameObject.Find("TreeSkel");
				skel.GetComponent<MeshRenderer>().enabled = false;
				skel.GetComponent<Collider>().enabled = false;
			}
			// For example, a stored "SphereHolder" skips the tree branch and lands here, adding
			// slots S1 to S7.
			if(plantskel == "SphereHolder"){
				for(int i = 1; i < 8; i++)
				{
					string slot = "S";
					slot = slot + i.ToString();
					AddParts(slot);
				}
				GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().disableColliders();
				GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().enableMainCollider();
				GameObject skel = GameObject.Find("SphereSkel");
				skel.GetComponent<MeshRenderer>().enabled = false;
				skel.GetComponent<Collider>().enabled = false;
			}
			if(plantskel == "TubeHolder"){
				for(int i = 1; i < 7; i++){
					string slot = "TU";
					slot = slot + i.ToString();
					AddParts(slot);
				}
				GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().disableColliders();
				GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().enableMainCollider();
				GameObject skel = GameObject.Find("TubeSkel");
				skel.GetComponent<MeshRenderer>().enabled = false;
				skel.GetComponent<Collider>().enabled = false;
			}
			if(plantskel == "TeethHolder"){
				for(int i = 1; i < 6; i++)
				{
					string slot = "TE";
					slot = slot + i.ToString();
					AddParts(slot);
				}
				GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().disableColliders();
				GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().enableMainCollider();
				GameObject skel = GameObject.Find("TeethSkel");
				skel.GetComponent<MeshRenderer>().enabled = false;
				skel.GetComponent<Collider>().enabled = false;
			}
			if(plantskel == "CurveHolder"){
				for(int i = 1; i < 6; i++)
				{
					string slot = "C";
					slot = slot + i.ToString();
					AddParts(slot);
				}
				GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().disableColliders();
				GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().enableMainCollider();
				GameObject skel = GameObject.Find("CurveSkel");
				skel.GetComponent<MeshRenderer>().enabled = false;
				skel.GetComponent<Collider>().enabled = false;
			}
			if(plantskel == "BigTrunkHolder"){
				for(int i = 1; i < 8; i++)
				{
					string slot = "BT";
					slot = slot + i.ToString();
					AddParts(slot);
				}
				GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().disableColliders();
				GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().enableMainCollider();
				GameObject skel = GameObject.Find("BigTrunkSkel");
				skel.GetComponent<MeshRenderer>().enabled = false;
				skel.GetComponent<Collider>().enabled = false;
			}			
		}
	}
	
	/// <summary>
	/// A missing key, or a type outside the thirteen listed names, does nothing. For a known type
	/// the slot must name an active scene object, since GameObject.Find returns null otherwise and
	/// SendMessage then throws. Example: slot "S4" holding "Melon" sets PickOne.WhichOne to "Melon"
	/// and sends Reconstitute to the object named S4.
	/// </summary>
	void AddParts (string slot){
		if(PlayerPrefs.HasKey(slot)){
				string partType = PlayerPrefs.GetString(slot);
				
				// Matching is exact and case-sensitive; each branch sets the static value before
				// the synchronous SendMessage, so it is already in place when Reconstitute is
				// delivered.
				if(partType == "Palm"){
						//Set the PickOne script to that type, and then Reconstitute it on the part
						PickOne.WhichOne = "Palm";
						GameObject.Find(slot).SendMessage("Reconstitute");
				} else if(partType == "Flower"){
						PickOne.WhichOne = "Flower";
						GameObject.Find(slot).SendMessage("Reconstitute");
				} else if(partType == "Eggplant"){
						PickOne.WhichOne = "Eggplant";
						GameObject.Find(slot).SendMessage("Reconstitute");
				} else if(partType == "StemWithKnobs"){
						PickOne.WhichOne = "StemWithKnobs";
						GameObject.Find(slot).SendMessage("Reconstitute");
				} else if(partType == "Capsule"){
						PickOne.WhichOne = "Capsule";
						GameObject.Find(slot).SendMessage("Reconstitute");
				} else if(partType == "Crystal"){
						PickOne.WhichOne = "Crystal";
						GameObject.Find(slot).SendMessage("Reconstitute");
				} else if(partType == "Spikes"){
						PickOne.WhichOne = "Spikes";
						GameObject.Find(slot).SendMessage("Reconstitute");
				} else if(partType == "Nortree"){
						PickOne.WhichOne = "Nortree";
						GameObject.Find(slot).SendMessage("Reconstitute");
				} else if(partType == "Fern"){
						PickOne.WhichOne = "Fern";
						GameObject.Find(slot).SendMessage("Reconstitute");
				} else if(partType == "Desert"){
						PickOne.WhichOne = "Desert";
						GameObject.Find(slot).SendMessage("Reconstitute");
				} else if(partType == "Brom"){
						PickOne.WhichOne = "Brom";
						GameObject.Find(slot).SendMessage("Reconstitute");
				} else if(partType == "Melon"){
						PickOne.WhichOne = "Melon";
						GameObject.Find(slot).SendMessage("Reconstitute");
				} else if(partType == "Mystery"){
						PickOne.WhichOne = "Mystery";
						GameObject.Find(slot).SendMessage("Reconstitute");
				}
		}
	}
}
