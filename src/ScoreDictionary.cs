using UnityEngine;

public class ScoreDictionary : MonoBehaviour {
	public void AddPart(string name, string type) {}
	public void ClearParts() {}
}
