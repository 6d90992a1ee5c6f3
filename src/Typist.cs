using UnityEngine;

/// <summary>
/// The typist at Home Base. teleport makes one on arrival at Home Base during its time windows and
/// removes it otherwise or on leaving for a module.
/// </summary>
public class Typist : MonoBehaviour {
	
	public GameObject typistPrefab;
	private GameObject typist;
	
	/// <summary>
	/// Places the typist at this object; while one is there, another call leaves it as it is.
	/// </summary>
	public void MakeTypist() {
		if (typist == null) {
			typist = Instantiate(typistPrefab, transform.position, transform.rotation) as GameObject;
			typist.transform.parent = transform;
		}
	}
	
	public void DestroyTypist() {
		if (typist != null) {
			Destroy(typist);
		}
	}
}
