using UnityEngine;

public class BuildTrigger : MonoBehaviour {
	public static bool InPlace;
	public static bool FinishedFocus;
	public void BuildPlant() {}
}
