/*
 * Shows a message passed to ShowHint on the attached GUIText; Update hides it after four seconds
 * visible.
 */
using UnityEngine;

public class Hints : MonoBehaviour {
	
	private float timer;
	
	// Update is called once per frame
	void Update () {
		if (guiText.enabled == true){
			timer += Time.deltaTime;
			
			if (timer >= 4){
				guiText.enabled = false;
				timer = 0;	
			}
			
		}
	}
	
	void ShowHint(string message)
	{
		guiText.text = message;
		if (guiText.enabled == false)
			guiText.enabled = true;
	}
	
}
