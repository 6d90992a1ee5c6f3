using UnityEngine;

public class NarrationOnOff : MonoBehaviour {
	public void changeNarrationTexture(bool off) {}
}
