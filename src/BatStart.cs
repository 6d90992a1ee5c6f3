using UnityEngine;
// BAT START CLASS - THIS BLOCK INITIATES BAT COMING OUT OF HANGAR BAY ENTRANCE
public class BatStart : MonoBehaviour 
{
	public Bat Bat1;


	/// <summary>
	/// Any collider entering the trigger launches the first bat.
	/// </summary>
	void OnTriggerEnter ()
	{
			Bat1.FirstBat ();
	} // END BAT START CLASS
}
