using UnityEngine;

/// <summary>
/// The fourth answer line of the question panel (GUIAnswer4): Answer1 with "4" handed to the module's
/// RightAnswer.
/// </summary>
public class Answer4 : Answer1 {
	
	void OnMouseDown(){
		Choose("4");
	}
}
