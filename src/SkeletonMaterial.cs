using UnityEngine;

public class SkeletonMaterial : MonoBehaviour {
	public void ChangeSkelTexture() {}
}
