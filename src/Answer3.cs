using UnityEngine;

/// <summary>
/// The third answer line of the question panel (GUIAnswer3): Answer1 with "3" handed to the module's
/// RightAnswer.
/// </summary>
public class Answer3 : Answer1 {
	
	void OnMouseDown(){
		Choose("3");
	}
}
