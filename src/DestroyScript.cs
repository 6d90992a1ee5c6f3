using UnityEngine;

public class DestroyScript : MonoBehaviour {
	
	public int destroyTime;

	// Use this for initialization
	void Start () {
		// destroyTime is in whole seconds; 0 removes the object at the end of this frame.
		Destroy(gameObject, destroyTime);
	}
	
	
}
