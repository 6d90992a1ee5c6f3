using UnityEngine;

public class DeletePart : MonoBehaviour {
	public string part;
	public void DeletePlantPart() {}
}
