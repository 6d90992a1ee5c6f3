using UnityEngine;

/// <summary>
/// On GUIManageGarden: the garden panel of the build screen. "Plant" moves the platform's plant to
/// the garden of its skeleton (tree to Garden1, sphere to Garden2, tube to Garden3, teeth to
/// Garden4, curve to Garden5, bigtrunk to Garden6) through Clone.ClonePlant, which also moves its
/// spend there; each garden with a plant has a "Remove" button, Clone.RemoveClone, which refunds it.
/// </summary>
public class Garden : MonoBehaviour {

	public GUISkin myskin;
	private string hover;
	private Score myscore = new Score();
	// Skeleton names in garden order: index 0 is Garden1.
	private string[] skeletons = { "tree", "sphere", "tube", "teeth", "curve", "bigtrunk" };

	void OnGUI()
	{
		useGUILayout = false;
		GUI.skin = myskin;
		GUI.depth = 0;

		if(GetSkeleton.hasSkeleton)
		{
			if(GUI.Button(new Rect(20, Screen.height*0.92f, 96, 48), new GUIContent("Plant", "Plant it in its garden")))
			{
				PlantInGarden();
			}
		}

		for(int i = 1; i < 7; i++)
		{
			if(GameObject.Find("Garden" + i).GetComponent<Clone>().HasPlant)
			{
				if(GUI.Button(new Rect(20, 180 + 50*i, 96, 48), new GUIContent("Remove " + i, "Take this plant out of garden " + i)))
				{
					GameObject.Find("Garden" + i).GetComponent<Clone>().RemoveClone();
				}
			}
		}

		hover = GUI.tooltip;
		if(hover != null && hover != string.Empty)
		{
			GUI.Label(new Rect(130, Screen.height*0.9f, 180, 48), GUI.tooltip);
		}
		GUI.tooltip = null;
	}

	/// <summary>
	/// The copy in the garden keeps the plant; the platform is cleared for the next skeleton.
	/// </summary>
	void PlantInGarden()
	{
		GetSkeleton getskeleton = GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>();
		int garden = System.Array.IndexOf(skeletons, getskeleton.skeleton.name) + 1;
		GameObject.Find("Garden" + garden).GetComponent<Clone>().ClonePlant();

		Destroy(getskeleton.skeleton);
		GetSkeleton.hasSkeleton = false;
		// Nothing is left to restore on the platform, and nothing spent there.
		PlayerPrefs.DeleteKey("skel");
		myscore.BuildplatformSpent();
		GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().ClearParts();
	}
}
