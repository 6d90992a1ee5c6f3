using UnityEngine;

public class PlantNameScript : MonoBehaviour {
}
