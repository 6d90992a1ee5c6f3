using UnityEngine;

public class SkeletonHSlider : MonoBehaviour {
	public bool ShowNodes;
	public float SkelSizeSliderValue;
	public float SkelTexSliderValue;
	public float SkelbrightSliderValue;
}
