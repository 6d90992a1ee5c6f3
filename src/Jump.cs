using UnityEngine;

public class Jump : MonoBehaviour 
{
	public GameObject player;

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
	
	/// <summary>
	/// Jumping is on after JumpOutside and off after JumpInside, so the order the player crosses
	/// the zones decides the state.
	/// </summary>
	void OnTriggerEnter(Collider other)				//detects when player enters the jump zone
	{
		if(other.gameObject.tag == "Player")
		{	
			if(gameObject.name == "JumpOutside")	//activates jump when player enters
			{	
 				// Assumes the player object carries a CharacterMotor.
 				other.GetComponent<CharacterMotor>().jumping.enabled = true;
			}

			
			if(gameObject.name == "JumpInside")		//deactivates jump when player enters
			{
				other.GetComponent<CharacterMotor>().jumping.enabled = false;
			}
			
		}
	}
}
