using UnityEngine;

/// <summary>
/// On the build platform. Stepping on it starts building: first-person control stops and the build
/// camera, tables, sliders, garden panel and Finished button come up, the reverse of
/// FinishedBuilding.Finished. FinishedFocus holds while the player stands on the platform, so Save
/// &amp; Quit waits until they step off; it is kept as "Finishedfocus" so that General can put a
/// player who left the game there back to building.
/// </summary>
public class BuildTrigger : MonoBehaviour {

	public static bool InPlace;
	public static bool FinishedFocus;

	public GameObject rotateArrow;
	public GameObject Skeltable;
	public GameObject Partstable;

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			BuildPlant();
			FinishedFocus = true;
			PlayerPrefs.SetString("Finishedfocus", "true");
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			FinishedFocus = false;
			PlayerPrefs.SetString("Finishedfocus", "false");
		}
	}

	public void BuildPlant()
	{
		// Set first: General's Update then keeps the cursor free for the build screen.
		InPlace = true;

		GameObject player = GameObject.Find("FirstPersonController");
		player.GetComponent<MouseLook>().enabled = false;
		player.GetComponent<CharacterMotor>().enabled = false;
		GameObject.Find("MainCamera").GetComponent<MouseLook>().enabled = false;
		GameObject.Find("GUIMagnifier").guiTexture.enabled = false;

		rotateArrow.SetActive(true);

		GameObject.Find("BuildPlantCamera").camera.enabled = true;
		GameObject partsize = GameObject.Find("PartSize");
		partsize.GetComponent<HSlider>().enabled = true;
		// Building starts with no part selected, as Finished leaves it; parts rebuilt by Loading
		// leave the sliders and the Delete button pointing at the last one.
		partsize.GetComponent<HSlider>().partNumber = null;
		partsize.GetComponent<DeletePart>().part = string.Empty;
		partsize.GetComponent<SkeletonHSlider>().enabled = true;
		GameObject.Find("GUIManageGarden").GetComponent<Garden>().enabled = true;
		GameObject.Find("DoneBuilding").GetComponent<GUIFinishedPlant>().enabled = true;

		Skeltable.animation.Play("skelTableUp");
		Partstable.animation.Play("partsplatformUp");

		// A skeleton left by Finished or by Loading gets its nodes and parts back for building.
		if(GetSkeleton.hasSkeleton)
		{
			GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().enableColliders();
			GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().ShowHideNodes(partsize.GetComponent<SkeletonHSlider>().ShowNodes);
		}
	}
}
