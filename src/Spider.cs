/*
 * Launches copies of a spider rigidbody from this transform, moving along its forward direction at
 * speed.
 */
using UnityEngine;
using System.Collections;

public class Spider : MonoBehaviour {
	
	public Rigidbody spider;
	Rigidbody spiders;
	
	public int MinRange;
	public int MaxRange;
	
	public float speed;
	
	bool Done;

	public void FirstSpider () {
		
		// Unity's null check also treats a destroyed spider as absent, so only a single first
		// spider is ever launched.
		if(!Done&&!spiders)
		{
			spiders = Instantiate(spider, transform.position, transform.rotation) as Rigidbody;
			spiders.transform.localRotation = gameObject.transform.localRotation;
			spiders.velocity = transform.forward * speed;
			Done = true;
		}
	

	}
	
	
	
	/// <summary>
	/// Loops forever, each wait a random whole number of seconds from MinRange up to, but not
	/// including, MaxRange.
	/// </summary>
	public IEnumerator StartSpider () {
		
		while (true) {	
			yield return new WaitForSeconds(Random.Range(MinRange, MaxRange));
			
			spiders = Instantiate(spider, transform.position, transform.rotation) as Rigidbody;
			spiders.transform.localRotation = gameObject.transform.localRotation;
			spiders.velocity = transform.forward * speed;
		}
	
	}
	

}
