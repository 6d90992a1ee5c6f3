using UnityEngine;

public class PlayerCrouch : MonoBehaviour {
	//playing animation functions
	private Animation Crouch;
	bool IsStanding;

	public GameObject QandAcamera;


	// Use this for initialization
	void Start () 
	{
		Crouch= this.gameObject.GetComponent<Animation>();
		IsStanding = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
			// Code to make player crouch or stand
			if(Input.GetKeyDown("c") && QandAcamera.camera.enabled==false)
			{
				if(IsStanding)
				{
					Crouch.Play("crouch");
					IsStanding = false;
				}
				else
				{
					Crouch.Play("stand");
					IsStanding = true;
				}
			}
	}
}
