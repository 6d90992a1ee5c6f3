using UnityEngine;

public class CloseHints : MonoBehaviour {

	public GameObject HintCamera;

	private GameObject cam;
	private MouseLook camMain;

	private GameObject Player;
	private CharacterMotor motor;
	private MouseLook look;

	public GUITexture magnifier;

	private GameObject qandaCamera;
	
	
	void Start () {
		cam = GameObject.Find("MainCamera");
		camMain = cam.GetComponent<MouseLook>();

		Player = GameObject.Find("FirstPersonController");
		motor = Player.GetComponent<CharacterMotor>();
		look = Player.GetComponent<MouseLook>();
		qandaCamera = GameObject.Find("QandACamera");
	
	} // end start
	
	void Update () {
	
	}
	
	/// <summary>
	/// Player control returns only if no question is open. Closing hints during a question leaves
	/// the Q&amp;A lock in place. As with the "h" key, HintsOn is cleared and the module raycaster
	/// comes back through General's DelayRayCast.
	/// </summary>
	void OnMouseDown(){
		HintCamera.camera.enabled = false;
		GameObject.Find("StartupStuff").GetComponent<General>().HintsOn = false;
		if (!qandaCamera.GetComponent<Camera>().enabled){
			// Relocks the cursor for mouse-look.
			Screen.lockCursor = true;
			look.enabled = true;
			motor.enabled = true;
			camMain.enabled = true;
			magnifier.guiTexture.enabled = true;
			GameObject.Find("StartupStuff").GetComponent<General>().StartCoroutine("DelayRayCast", 0.1f);

		}
	}
} // end class
