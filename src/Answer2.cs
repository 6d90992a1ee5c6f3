using UnityEngine;

/// <summary>
/// The second answer line of the question panel (GUIAnswer2): Answer1 with "2" handed to the module's
/// RightAnswer.
/// </summary>
public class Answer2 : Answer1 {
	
	void OnMouseDown(){
		Choose("2");
	}
}
