using UnityEngine;

public class UsingMatchboxInventory : MonoBehaviour {
	public bool atCampfire;
}
