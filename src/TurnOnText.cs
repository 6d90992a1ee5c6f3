using UnityEngine;

public class TurnOnText : MonoBehaviour {
	public void Receiving() {}
}
