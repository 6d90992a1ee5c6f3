/*
 * When something enters the trigger, the bee sound plays and the three bee animations start in a
 * staggered order; leaving stops them all.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]

public class StartBuzzing : MonoBehaviour {

	public GameObject bee1;
	public GameObject bee2;
	public GameObject bee3;
	
	
	void Update () {
		
	}
	
	/// <summary>
	/// Bee2 starts about 0.3 s after bee1, and bee3 about 1.5 s after bee1.
	/// </summary>
	public IEnumerator Buzz() {
		
		audio.Play();
		
		yield return new WaitForSeconds(0);
		bee1.animation.Play();
		
		yield return new WaitForSeconds(0.3f);
		bee2.animation.Play();
		
		yield return new WaitForSeconds(1.2f);
		bee3.animation.Play();
		
	}
	
	public void StopBuzz () {
		
		bee1.animation.Stop();
		bee2.animation.Stop();
		bee3.animation.Stop();
		audio.Stop();
	}

	void OnTriggerEnter() {
		
		// Checking bee1 stops a second entry from restarting a run that is already playing.
		if (bee1.animation.isPlaying == false) {
			StartCoroutine("Buzz");
		}
		
	}
	
	/// <summary>
	/// Leaving stops the bees and sound, and a Buzz coroutine still waiting.
	/// </summary>
	void OnTriggerExit() {
		
		StopCoroutine("Buzz");
		StopBuzz();
		
	}
	
	
}
