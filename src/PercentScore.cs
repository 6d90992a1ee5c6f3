/*
 * Shows the static correct/total ratio as a truncated percentage; for example, 7/9 gives 77%.
 */
using UnityEngine;

public class PercentScore : MonoBehaviour {

	public static float total;
	public static float correct;
	
	public void UpdateScore() {
		float score = (correct/total)*100;
		int percent = (int)score;
		guiText.text = "Overall score: " + percent.ToString() + "%";
	}
}
