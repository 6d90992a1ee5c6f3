using UnityEngine;

/// <summary>
/// One swatch of the skeleton texture panel, "MatSkeleton1" to "MatSkeleton12". Clicking it puts its
/// texture on the platform skeleton's stem; MatSkeleton1 stands for each skeleton's own texture.
/// The swatch name is what ChangeMaterial keeps as MainStemMaterial and SavedTexture finds again.
/// </summary>
public class SkeletonMaterial : MonoBehaviour {

	public Texture2D bark;
	public Texture2D SkelTreeO, SkelSphereO, SkelTubeO, SkelTeethO, SkelCurveO, SkelBigTrunkO;

	public Texture2D hand;
	private CursorMode mode = CursorMode.Auto;

	void OnMouseDown()
	{
		// Clicks do nothing until a skeleton stands on the platform.
		if(GetSkeleton.hasSkeleton)
		{
			ChangeSkelTexture();
		}
	}

	public void ChangeSkelTexture()
	{
		GameObject skel = GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().skeleton;
		Texture2D texture = bark;

		// The own texture is chosen by skeleton, as Clone.Textures does by garden.
		if(gameObject.name == "MatSkeleton1")
		{
			if(skel.name == "tree")				texture = SkelTreeO;
			else if(skel.name == "sphere")		texture = SkelSphereO;
			else if(skel.name == "tube")		texture = SkelTubeO;
			else if(skel.name == "teeth")		texture = SkelTeethO;
			else if(skel.name == "curve")		texture = SkelCurveO;
			else if(skel.name == "bigtrunk")	texture = SkelBigTrunkO;
		}
		skel.GetComponent<ChangeMaterial>().NewMainStemTexture(texture, gameObject.name);

		// The own texture is not stretched, so its stretch label greys, as Mat1 does for the parts.
		if(gameObject.name == "MatSkeleton1")
			ManageSkelGUI.SkelMat1On = true;
		else
			ManageSkelGUI.SkelMat1On = false;
		GameObject.Find("PartSize").GetComponent<ManageSkelGUI>().StretchOnOff();
	}

	void OnMouseEnter()
	{
		Cursor.SetCursor(hand, Vector2.zero, mode);
	}

	void OnMouseExit()
	{
		Cursor.SetCursor(null, Vector2.zero, mode);
	}
}
