using UnityEngine;

public class AllGlobal : MonoBehaviour {
	public static System.Collections.Generic.List<string> Plant = new System.Collections.Generic.List<string>();
	public static string plant;
	public static int PlantCounter;
	public static bool ReadyToFire;
	public static int ShotsLeft;
	public bool Hit;
	public bool StartDone;
	public bool MainCameraOn;
}
