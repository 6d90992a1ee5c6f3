/*
 * Ends plant-building mode and saves the built plant to PlayerPrefs; GUIFinishedPlant's Finished
 * button calls SaveSkel and then Finished. Start looks up the player, cameras and panels by name,
 * and restores Score.buildplatformSpent from PlayerPrefs. Finished turns first-person movement
 * back on, turns off the build camera, sliders and garden panel, and lowers both tables. It also
 * blanks every part selection and puts a loaded skeleton back into its plain state. SaveSkel
 * stores the skeleton type and its material settings, re-saves each numbered BuildPlant slot for
 * that type, then writes PlayerPrefs to disk.
 */
using UnityEngine;

public class FinishedBuilding  : MonoBehaviour 
{
	//finished with building
	private Score myscore=new Score();
	private GameObject Player;
	private CharacterMotor motor;
	private MouseLook look;
	private GameObject cam;
	private MouseLook camMain;
	private GameObject magnifier;
	public GameObject rotateArrow;
	private GameObject buildPlantCamera;
	private GameObject garden;
	private GameObject plantparts;
	public GameObject Skeltable;
	public GameObject Partstable;
	private string hover;
	private GameObject skel;
	private GameObject partSize;
	public  Parameters [] parameters;
	public GUIFinishedPlant guifininshedplant;
		
	void Start () 
	{
		Player= GameObject.Find ("FirstPersonController");
		motor = Player.GetComponent<CharacterMotor>();
		look = Player.GetComponent<MouseLook>();
		
		cam = GameObject.Find ("MainCamera");
		camMain = cam.GetComponent<MouseLook>();
		magnifier = GameObject.Find ("GUIMagnifier");
		buildPlantCamera = GameObject.Find ("BuildPlantCamera");
		plantparts = GameObject.Find("PartSize");
		
		garden=GameObject.Find ("GUIManageGarden");
		partSize=GameObject.Find("PartSize");
		
		// Restores the spent count saved in an earlier session; if the key is absent, the static
		// field keeps whatever value it already has.
		if (PlayerPrefs.HasKey("buildplatformspent")==true)
		{
			Score.buildplatformSpent=PlayerPrefs.GetInt("buildplatformspent");
		} 										
	}	
	
	void Update () 
	{

	}//end update
	
	public void Finished()
	{
	
		BuildTrigger.InPlace=false;
		
		// Turns back on the three look and movement components and resets the static vertical look
		// angle to 0, so the view comes back level.
		look.enabled = true;			
		motor.enabled = true;
		camMain.enabled=true;
		MouseLook.rotationY = 0F;
		magnifier.guiTexture.enabled=true;
		
		rotateArrow.SetActive(false);
		
		buildPlantCamera.camera.enabled=false;
		plantparts.GetComponent<HSlider>().enabled = false;
		plantparts.GetComponent<SkeletonHSlider>().enabled = false;
		garden.GetComponent<Garden>().enabled=false;
	
		// Plays clips by name, so each table's Animation component must have a clip with that
		// name.
		Skeltable.animation.Play ("skelTableDown");
		Partstable.animation.Play("partsplatformDown");

		plantparts.GetComponent<ClearHighlighting>().OnlyClearOnPlant();
		plantparts.GetComponent<ClearHighlighting>().OnlyClearSamples();	
		

		// Clears the slider's selected part, and the loops below blank partNumber on every child
		// of the texture and hue panels, so the next session starts with nothing selected; a child
		// that lacks the component gets null from GetComponent and the assignment throws.
		partSize.GetComponent<HSlider>().partNumber=null;

		GameObject myFolder;
		
		myFolder=GameObject.Find ("PartTexture");
			
		foreach (Transform child in myFolder.transform) 
		{
			child.GetComponent<NewMaterial>().partNumber=string.Empty;	
		}
		
		myFolder=GameObject.Find ("FoliageHue");
		
		foreach (Transform child in myFolder.transform) 
		{
			child.GetComponent<Hue>().partNumber=string.Empty;	
		}
		
		myFolder=GameObject.Find ("BarkHue");
		
		foreach (Transform child in myFolder.transform) 
		{
			child.GetComponent<HueB>().partNumber=string.Empty;	
		}
		
		
		
		PickOne.WhichOne=null;

		// Runs only when a skeleton is loaded: hides its nodes, turns off the per-node colliders
		// and turns the single main collider back on.
		if (GetSkeleton.hasSkeleton==true)
		{	
			GameObject.Find ("PlantPlatform").GetComponent<GetSkeleton>().ShowHideNodes(false);
			GameObject.Find ("PlantPlatform").GetComponent<GetSkeleton>().disableColliders();
			GameObject.Find ("PlantPlatform").GetComponent<GetSkeleton>().enableMainCollider();
		}

		// Turning off the Finished GUI comes last, so its button disappears once the mode has been
		// left.
		guifininshedplant.enabled=false;	
	}
	
	public void SaveSkel()
	{
		if (GetSkeleton.hasSkeleton==true)
		{//fist do skeleton
		
			skel=GameObject.Find ("PlantPlatform").GetComponent<GetSkeleton>().skeleton;
			// Gathers the Parameters of every child of the skeleton into the public array.
			parameters=skel.GetComponentsInChildren<Parameters>();
			
			// Maps the skeleton's object name to a holder name stored under "skel"; a name outside
			// these six leaves any earlier "skel" value as it was.
			if (skel.name=="tree")
			{
				PlayerPrefs.SetString ("skel","TreeHolder");
			} 
			if (skel.name=="sphere")
			{
				PlayerPrefs.SetString ("skel","SphereHolder");
			}
			if (skel.name=="tube")
			{
				PlayerPrefs.SetString ("skel","TubeHolder");
			}	
			if (skel.name=="teeth")
			{
				PlayerPrefs.SetString ("skel","TeethHolder");
			}	
			if (skel.name=="curve")
			{
				PlayerPrefs.SetString ("skel","CurveHolder");
			}
			if (skel.name=="bigtrunk")
			{
				PlayerPrefs.SetString ("skel","BigTrunkHolder");
			}			
		
			// Saves the stem material, texture scale, hue, brightness, angle and size from
			// ChangeMaterial, so the plant can be rebuilt with the same look.
			PlayerPrefs.SetString ("skelStemTexture",skel.GetComponent<ChangeMaterial>().MainStemMaterial);
			float texScale = skel.GetComponent<ChangeMaterial>().SkelTexScale;
			PlayerPrefs.SetFloat("skelStemTexScale",texScale);
			
			PlayerPrefs.SetString ("skelHue",skel.GetComponent<ChangeMaterial>().hueSkel);
			float brightness = skel.GetComponent<ChangeMaterial>().skelbrightValue;
			PlayerPrefs.SetFloat("skelBrightnessScale",brightness);
					
			float myangle= skel.GetComponent<ChangeMaterial>().SkelangleValue;
			PlayerPrefs.SetFloat("skelAngle", myangle);
			float mysize= skel.GetComponent<ChangeMaterial>().SkelsizeValue;
			PlayerPrefs.SetFloat("skelSize", mysize);
			// Each skeleton type has a fixed set of BuildPlant objects named by a prefix plus an
			// index: T1–T5, S1–S7, TU1–TU6, TE1–TE5, C1–C5 and BT1–BT7; for example, the tube loop
			// runs i = 1 to 6 because its bound is i < 7.
			int i=1;
			
			if (skel.name=="tree")
			{
				for (i=1; i<6; i++)
				{//iterate through partNumbers assigned....just add all

					string key="T"+i.ToString();
					GameObject myBuildPlant=GameObject.Find (key);
					
					// Deletes the stored prefab before saving, so each slot is written fresh from
					// its current state; GameObject.Find returns null for a missing or inactive
					// slot object, and this call would then throw.
					myBuildPlant.GetComponent<BuildPlant>().DeletePrefab();	
				   myBuildPlant.GetComponent<BuildPlant>().SavePrefab();					
					
				}
			}

			i=1;
			
			if (skel.name=="sphere")
			{
				for (i=1; i<8; i++)
				{//iterate through partNumbers assigned....just add all

					string key="S"+i.ToString();
					GameObject myBuildPlant=GameObject.Find (key);
					
					myBuildPlant.GetComponent<BuildPlant>().DeletePrefab();	
				   myBuildPlant.GetComponent<BuildPlant>().SavePrefab();					
					
				}
			}

			i=1;
			
			if (skel.name=="tube")
			{
				for (i=1; i<7; i++)
				{//iterate through partNumbers assigned....just add all

					string key="TU"+i.ToString();
					GameObject myBuildPlant=GameObject.Find (key);
					
					myBuildPlant.GetComponent<BuildPlant>().DeletePrefab();	
				   myBuildPlant.GetComponent<BuildPlant>().SavePrefab();					
					
				}
			}//end if tube
			
			i=1;
			
			if (skel.name=="teeth")
			{
				for (i=1; i<6; i++)
				{//iterate through 

					string key="TE"+i.ToString();
					GameObject myBuildPlant=GameObject.Find (key);
					
					myBuildPlant.GetComponent<BuildPlant>().DeletePrefab();	
				   myBuildPlant.GetComponent<BuildPlant>().SavePrefab();					
					
				}
			}//end if teeth
			
				if (skel.name=="curve")
			{
				for (i=1; i<6; i++)
				{//iterate through partNumbers assigned....just add all

					string key="C"+i.ToString();
					GameObject myBuildPlant=GameObject.Find (key);
					
					myBuildPlant.GetComponent<BuildPlant>().DeletePrefab();	
				   myBuildPlant.GetComponent<BuildPlant>().SavePrefab();					
					
				}
			}//end if curve
			
				if (skel.name=="bigtrunk")
			{
				for (i=1; i<8; i++)
				{//iterate through partNumbers assigned....just add all

					string key="BT"+i.ToString();
					GameObject myBuildPlant=GameObject.Find (key);
					
					myBuildPlant.GetComponent<BuildPlant>().DeletePrefab();	
				   myBuildPlant.GetComponent<BuildPlant>().SavePrefab();					
					
				}
			}//end if bigtrunk
				
		} else {//no skel
		
			// With no skeleton, removes the key so that a later load finds no skeleton type.
			PlayerPrefs.DeleteKey("skel");	
		}
	
		// Writes every key set above to disk in one step.
		PlayerPrefs.Save ();	
	}//end save

}
