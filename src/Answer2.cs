using UnityEngine;

public class Answer2 : MonoBehaviour {
	public string WhichMod;
	public string WhichObject;
}
