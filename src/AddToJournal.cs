using UnityEngine;

public class AddToJournal : MonoBehaviour {
	public static bool helptab;
	public void AddMatchesToJournal() {}
	public void AddKeyToJournal() {}
	public void AddArrowheadToJournal() {}
	public void AddLaptopToJournal() {}
}
