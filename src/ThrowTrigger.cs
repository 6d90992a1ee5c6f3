using UnityEngine;

public class ThrowTrigger : MonoBehaviour {
	public void OnTriggerEnter(Collider other) {}
}
