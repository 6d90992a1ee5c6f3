using UnityEngine;

public class GetSkeleton : MonoBehaviour {
	public static bool hasSkeleton;
	public GameObject skeleton;
	public void MakeSkeleton(string holder) {}
	public void Reconstitute(string holder) {}
	public void ShowHideNodes(bool show) {}
	public void disableColliders() {}
	public void enableMainCollider() {}
}
