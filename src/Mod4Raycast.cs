using UnityEngine;

public class Mod4Raycast : MonoBehaviour {
}
