using UnityEngine;
using System.Collections;

// BAT BEHAVIOR CLASS
public class Bat : MonoBehaviour 
{
	// PREFAB OF BAT
	public Rigidbody bat;
	// the spawned bat objects
	private Rigidbody bats;

	/// <summary>
	/// Random.Range with ints excludes MaxRange, so waits run from MinRange to MaxRange minus one
	/// seconds.
	/// </summary>
	public int MinRange;
	public int MaxRange;

	//used to determine if bat is good to destroy
	private bool Done;

	//the launched bat to the mouth of the Swaloo
	public void FirstBat ()
	{
		// So First Bat doesn't care about the timer. It just spawns and flies
		if (!Done && !bats) {
			// Runs once: Done and the stored bat stop later calls from spawning again.
			bats = Instantiate (bat, transform.position, transform.rotation) as Rigidbody;
			bats.transform.localRotation = gameObject.transform.localRotation;	
			Done = true;
		}
	}
	
	public IEnumerator StartBat ()
	{
		// Spawns bats forever at random intervals until the coroutine or object is stopped.
		while (true) {
			yield return new WaitForSeconds (Random.Range (MinRange, MaxRange));		
			//Instantiate an instance of bat prefab
			Instantiate (bat, transform.position, transform.rotation);
		
		}
	}

	}// END BAT BEHAVIOR CLASS
