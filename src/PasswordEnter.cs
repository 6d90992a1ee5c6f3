/*
 * Checks the name of a clicked image: only "Peas" opens the doors, and any other name counts as a
 * wrong password.
 */
using UnityEngine;

public class PasswordEnter : MonoBehaviour {

	public string stringToEdit;
    public GUISkin myskin;
 
    private bool pressedEnter;
 
    private string temp;
	
	public Password password;
	
	void Start () {

	}
	
	public void Receiving (string plantname) {
		if (plantname == "Peas") {
			password.OpenDoors();
		}
		else {
			password.WrongPW();
		}
	}
}
