using UnityEngine;

public class RotatePlant : MonoBehaviour {
}
