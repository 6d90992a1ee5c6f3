/*
 * Spawns moving rat bodies forever once StartRat runs as a coroutine.
 */
using UnityEngine;
using System.Collections;

public class Rat : MonoBehaviour {
	
	public Rigidbody rat;
	public int MinRange, MaxRange;
	
	public float speed;
	
	public IEnumerator StartRat()
	{
		while (true)
		{
			// The int overload excludes MaxRange: 2 and 5 give waits of 2, 3 or 4 seconds.
			yield return new WaitForSeconds(Random.Range(MinRange,MaxRange));
			Rigidbody rats; 
			rats = Instantiate(rat, transform.position, transform.rotation) as Rigidbody;
			rats.transform.localRotation = gameObject.transform.localRotation;
			rats.velocity = transform.forward * speed;
		}
	}
}
