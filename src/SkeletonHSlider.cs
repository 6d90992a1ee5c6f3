using UnityEngine;

/// <summary>
/// Beside HSlider on PartSize: the skeleton's size, brightness and texture-scale sliders and the
/// show-nodes toggle. Like HSlider for a part, it pushes the values into the platform skeleton's
/// ChangeMaterial every GUI pass; MakeTree sets the start values for a new skeleton.
/// </summary>
public class SkeletonHSlider : MonoBehaviour {

	public bool ShowNodes;						//Spheres shown on the empty nodes
	public float SkelSizeSliderValue;			//Scale of the skeleton's stem
	public float SkelTexSliderValue;			//Texture scale of the stem
	public float SkelbrightSliderValue;		//Brightness of the stem

	public GUISkin myskin;

	void OnGUI ()
	{
		useGUILayout = false;
		GUI.skin = myskin;
		GUI.depth = 0;

		// Nothing to drive until a skeleton stands on the platform.
		if(!GetSkeleton.hasSkeleton)
			return;
		GetSkeleton getskeleton = GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>();
		ChangeMaterial changematerial = getskeleton.skeleton.GetComponent<ChangeMaterial>();

		SkelSizeSliderValue = GUI.HorizontalSlider(new Rect(125, 55, 100, 10), SkelSizeSliderValue, 0.25F, 1);
		SkelbrightSliderValue = GUI.HorizontalSlider(new Rect(125, 100, 100, 10), SkelbrightSliderValue, .5F, 1);
		// On the skeleton's own texture (MatSkeleton1) ManageSkelGUI draws this slider greyed in
		// the same place, and the texture is not stretched.
		if(!ManageSkelGUI.SkelMat1On)
		{
			SkelTexSliderValue = GUI.HorizontalSlider(new Rect(125, 175, 100, 10), SkelTexSliderValue, 1, 2);
		}

		bool shownodes = GUI.Toggle(new Rect(125, 130, 100, 20), ShowNodes, "Show nodes");
		if(shownodes != ShowNodes)
		{
			ShowNodes = shownodes;
			getskeleton.ShowHideNodes(ShowNodes);
		}

		changematerial.SkelSize(SkelSizeSliderValue);
		changematerial.ChangeBrightness(SkelbrightSliderValue);
		if(ManageSkelGUI.SkelMat1On)
			changematerial.TexScale(1);
		else
			changematerial.TexScale(SkelTexSliderValue);
	}
}
