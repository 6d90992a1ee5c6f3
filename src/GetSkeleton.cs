using UnityEngine;

/// <summary>
/// On PlantPlatform. Builds the chosen skeleton from its holder prefab ("TreeHolder" to
/// "BigTrunkHolder"), or rebuilds the saved one from the skel* keys, and switches its nodes and
/// colliders between building and looking at the finished plant.
/// </summary>
public class GetSkeleton : MonoBehaviour {

	public static bool hasSkeleton;
	public GameObject skeleton;

	/// <summary>
	/// The flag outlives the scene: a level-1 load starts with no skeleton on the platform until
	/// Loading rebuilds the saved one.
	/// </summary>
	void Awake()
	{
		hasSkeleton = false;
	}

	/// <summary>
	/// One skeleton stands on the platform at a time; another is built only once it has gone to its
	/// garden. Loading clears hasSkeleton before it rebuilds the saved one.
	/// </summary>
	public void MakeSkeleton(string holder)
	{
		if(hasSkeleton)
			return;

		skeleton = Instantiate(Resources.Load(holder, typeof(GameObject)), transform.position, transform.rotation) as GameObject;
		// The lower-case name is the one ClearHighlighting, Clone and FinishedBuilding test, e.g.
		// "TreeHolder" gives "tree" and "BigTrunkHolder" gives "bigtrunk".
		skeleton.name = holder.Replace("Holder", "").ToLower();
		skeleton.transform.parent = transform;
		hasSkeleton = true;

		// A new skeleton wears its own texture, the MatSkeleton1 swatch.
		GameObject.Find("MatSkeleton1").GetComponent<SkeletonMaterial>().ChangeSkelTexture();

		// Its preview on the skeleton table is hidden while the plant exists, as Loading does;
		// Clone.RemoveClone shows it again.
		GameObject preview = GameObject.Find(holder.Replace("Holder", "Skel"));
		preview.GetComponent<MeshRenderer>().enabled = false;
		preview.GetComponent<Collider>().enabled = false;
	}

	/// <summary>
	/// Rebuilds the saved platform skeleton. The skeleton sliders take the saved values too, so that
	/// SkeletonHSlider does not put its old ones back when building starts again.
	/// </summary>
	public void Reconstitute(string holder)
	{
		MakeSkeleton(holder);
		ChangeMaterial changematerial = skeleton.GetComponent<ChangeMaterial>();
		SkeletonHSlider sliders = GameObject.Find("PartSize").GetComponent<SkeletonHSlider>();

		// hue first, so the brightness below is applied in it
		if(PlayerPrefs.HasKey("skelHue"))
		{
			changematerial.hueSkel = PlayerPrefs.GetString("skelHue");
		}
		if(PlayerPrefs.HasKey("skelStemTexture"))
		{
			changematerial.SavedTexture(PlayerPrefs.GetString("skelStemTexture"));
		}
		if(PlayerPrefs.HasKey("skelStemTexScale"))
		{
			sliders.SkelTexSliderValue = PlayerPrefs.GetFloat("skelStemTexScale");
			changematerial.TexScale(sliders.SkelTexSliderValue);
		}
		if(PlayerPrefs.HasKey("skelBrightnessScale"))
		{
			sliders.SkelbrightSliderValue = PlayerPrefs.GetFloat("skelBrightnessScale");
			changematerial.ChangeBrightness(sliders.SkelbrightSliderValue);
		}
		if(PlayerPrefs.HasKey("skelAngle"))
		{
			changematerial.SkelAngles(PlayerPrefs.GetFloat("skelAngle"));
		}
		if(PlayerPrefs.HasKey("skelSize"))
		{
			sliders.SkelSizeSliderValue = PlayerPrefs.GetFloat("skelSize");
			changematerial.SkelSize(sliders.SkelSizeSliderValue);
		}
	}

	/// <summary>
	/// Sends Nodes to every node; BuildPlant shows a sphere only on a node still empty.
	/// </summary>
	public void ShowHideNodes(bool show)
	{
		skeleton.BroadcastMessage("Nodes", show);
	}

	/// <summary>
	/// As Clone.disableColliders: every collider of the skeleton goes off except those named
	/// "GardenCollider".
	/// </summary>
	public void disableColliders()
	{
		foreach(Collider child in skeleton.GetComponentsInChildren<Collider>())
		{
			child.enabled = child.transform.name == "GardenCollider";
		}
	}

	public void enableMainCollider()
	{
		skeleton.collider.enabled = true;
	}

	/// <summary>
	/// The reverse of disableColliders and enableMainCollider, for building again: the parts and the
	/// empty nodes take clicks, and the main collider, which would catch them first, goes off.
	/// </summary>
	public void enableColliders()
	{
		foreach(Collider child in skeleton.GetComponentsInChildren<Collider>())
		{
			child.enabled = true;
		}
		foreach(BuildPlant node in skeleton.GetComponentsInChildren<BuildPlant>())
		{
			node.collider.enabled = !node.HasPrefab;
		}
		skeleton.collider.enabled = false;
	}
}
