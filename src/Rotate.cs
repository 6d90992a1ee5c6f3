/*
 * Spins the object about its local Y axis; a negative rotationdirection reverses the spin.
 */
using UnityEngine;

public class Rotate : MonoBehaviour 
{
	public float rotationspeed;
	public int rotationdirection;
	
	void Start()
	{
		
	}
	
	void Update()
	{
		transform.Rotate(new Vector3(0,(rotationdirection * rotationspeed * Time.deltaTime),0));
	}
}
