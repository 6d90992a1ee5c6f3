using UnityEngine;

public class InvertYOnOff : MonoBehaviour {
	public void changeInvertYTexture(bool on) {}
}
