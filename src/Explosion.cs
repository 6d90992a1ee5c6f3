/*
 * Plays the burst particle system whenever this object collides with an object carrying one of
 * seven target tags.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {
	public ParticleSystem	burst;
	
	void OnCollisionEnter (Collision col) {
			if (col.gameObject.tag == "BagCradle" || col.gameObject.tag == "Box" 
				|| col.gameObject.tag == "Crate" || col.gameObject.tag == "Barrel1" 
				|| col.gameObject.tag == "Barrel2" || col.gameObject.tag == "Tire"
				|| col.gameObject.tag == "Fence"){ 
			burst.Play();
			}
	}
}
