/*
 * Handles clicks and hovers on the six skeleton picker objects, choosing what to do by the
 * object's own name. A click asks the GetSkeleton component on PlantPlatform to build the matching
 * holder, then enables SkeletonHSlider with fresh values and sets HSlider.partNumber to null,
 * which stops HSlider pushing its slider values to a part. Hovering swaps in the hand cursor and a
 * white texture; leaving restores the default cursor and this picker's own texture.
 */
using UnityEngine;

public class MakeTree : MonoBehaviour {

	public Texture2D hand;
	private CursorMode mode = CursorMode.Auto;
	public GameObject parts;
	private GameObject partsize;
	public Texture2D white;
	public Texture2D treetex, spheretex, tubetex, teethtex, curvetex, bigtrunktex;

	void Start ()
	{
		// PartSize is looked up once here and must carry both SkeletonHSlider and HSlider for the
		// click handler.
		partsize = GameObject.Find("PartSize");
	}

	void OnMouseDown(){
		if(gameObject.name == "TreeSkel"){
			GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().MakeSkeleton("TreeHolder");
		} else if(gameObject.name == "SphereSkel"){
			GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().MakeSkeleton("SphereHolder");
		} else if(gameObject.name == "TubeSkel"){
			GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().MakeSkeleton("TubeHolder");
		} else if(gameObject.name == "TeethSkel"){
			GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().MakeSkeleton("TeethHolder");
		} else if(gameObject.name == "CurveSkel"){
			GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().MakeSkeleton("CurveHolder");
		} else if(gameObject.name == "BigTrunkSkel"){
			GameObject.Find("PlantPlatform").GetComponent<GetSkeleton>().MakeSkeleton("BigTrunkHolder");
		}
		// These lines run for any clicked name, even one outside the six, so the slider is reset
		// even when no skeleton is built.
		partsize.GetComponent<SkeletonHSlider>().enabled = true;
		partsize.GetComponent<SkeletonHSlider>().SkelTexSliderValue = 1.5F;
		partsize.GetComponent<SkeletonHSlider>().SkelbrightSliderValue = .75F;
		partsize.GetComponent<SkeletonHSlider>().SkelSizeSliderValue = .5F;
		partsize.GetComponent<HSlider>().partNumber = null;
	}

	void OnMouseEnter(){
		Cursor.SetCursor(hand, Vector2.zero, mode);
		transform.renderer.material.mainTexture = white;
	}
	
	void OnMouseExit(){
		Cursor.SetCursor(null, Vector2.zero, mode);
		// An object with none of the six names keeps the white texture after the mouse leaves.
		if(gameObject.name == "TreeSkel"){
			transform.renderer.material.mainTexture = treetex;
		} else if(gameObject.name == "SphereSkel"){
			transform.renderer.material.mainTexture = spheretex;
		} else if(gameObject.name == "TubeSkel"){
			transform.renderer.material.mainTexture = tubetex;
		} else if(gameObject.name == "TeethSkel"){
			transform.renderer.material.mainTexture = teethtex;
		} else if(gameObject.name == "CurveSkel"){
			transform.renderer.material.mainTexture = curvetex;
		} else if(gameObject.name == "BigTrunkSkel"){
			transform.renderer.material.mainTexture = bigtrunktex;
		}
	}
}
