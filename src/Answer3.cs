using UnityEngine;

public class Answer3 : MonoBehaviour {
	public string WhichMod;
	public string WhichObject;
}
