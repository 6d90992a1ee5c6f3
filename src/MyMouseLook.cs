using UnityEngine;

public class MyMouseLook : MonoBehaviour {
}
