using UnityEngine;

public class Answer1 : MonoBehaviour {
	public string WhichMod;
	public string WhichObject;
}
