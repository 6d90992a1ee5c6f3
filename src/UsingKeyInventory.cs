using UnityEngine;

public class UsingKeyInventory : MonoBehaviour {
	public bool atChest;
}
