using UnityEngine;

public class Garden : MonoBehaviour {
}
