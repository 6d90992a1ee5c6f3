using UnityEngine;

public class MusicOnOff : MonoBehaviour {
	public void changeMusicTexture(bool off) {}
}
