using UnityEngine;

public class Answer4 : MonoBehaviour {
	public string WhichMod;
	public string WhichObject;
}
