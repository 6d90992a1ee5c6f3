using UnityEngine;

public class PickOne : MonoBehaviour {
	public static string WhichOne;
}
