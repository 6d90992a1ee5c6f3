using UnityEngine;

public class HomeBaseRaycast : MonoBehaviour {
	void GameResumed(string platform) {}
}
