/*
 * Shows the shot count from int messages: 1 to 49 display the number, 100 shows "0" and sets it
 * again after 2 seconds, 110 clears it, and other values are ignored.
 */
using UnityEngine;
using System.Collections;

public class ShotCounter : MonoBehaviour {

	
	void Receiving (int message) {		
		if (message > 0 && message < 50) {		
		guiText.text = message.ToString();
		}
		
		if (message == 100) {
			guiText.text = "0";
			StartCoroutine("Zero");
		}
		
		if (message == 110) {
			guiText.text = "";
			
		}
				
	}
	
	IEnumerator Zero() {
		yield return new WaitForSeconds(2);
		guiText.text = "0";
	}

}
