using UnityEngine;

public class StudentCard : MonoBehaviour {
	public void Card(string who) {}
	public void TurnOnCC() {}
}
