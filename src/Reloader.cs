/*
 * Reload loads the scene named Menu whenever it is invoked.
 */
using UnityEngine;

public class Reloader : MonoBehaviour {

	void Reload(){
		Application.LoadLevel("Menu");
		
	}
}
