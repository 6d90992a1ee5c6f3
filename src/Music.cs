using UnityEngine;

public class Music : MonoBehaviour {
	public void NewMusic(string platform) {}
	public void PlayNote() {}
	public void PlayDesert() {}
}
