using UnityEngine;

public class Typist : MonoBehaviour {
	public void MakeTypist() {}
	public void DestroyTypist() {}
}
