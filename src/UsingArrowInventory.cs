using UnityEngine;

public class UsingArrowInventory : MonoBehaviour {
	public bool atMat;
}
