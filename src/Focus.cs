/*
 * Pauses and resumes player control as the window gains or loses focus and leaves full screen.
 * Update freezes movement when full screen ends, and the "f" key switches to full screen and moves
 * the building backgrounds. A click resumes play, and which camera is on decides whether movement
 * comes back. OnGUI draws a pause image whenever the static gameHasFocus is false, and
 * OnApplicationFocus sets that flag.
 */
using UnityEngine;

public class Focus : MonoBehaviour
{
	public static bool gameHasFocus;
	private bool FromFullScreen;
	
	private GameObject Player;
	private CharacterMotor motor;
	private MouseLook look;
	
	private Camera camMainCamera;
	private MouseLook camMain;
	private GameObject cam;
	private bool canMove	;
	
	public GameObject HintsCamera;
	
	private bool On;
	public GameObject Buildplantcamera;
	public GameObject QandAcamera;

	public GameObject PTCamera;
	public GameObject PTNozzle;
	public GameObject PTGlobals;

	public Texture PauseTexture;
	
	public GameObject PlantBuildingBG1;
	public GameObject PlantBuildingBG2;
	public GameObject PlantBuildingBG3;
	
	void Start () 
	{
		Focus.gameHasFocus=true;
		FromFullScreen = false;
		
		Player= GameObject.Find ("FirstPersonController");
		motor = Player.GetComponent<CharacterMotor>();
		look = Player.GetComponent<MouseLook>();
		
		cam = GameObject.Find ("MainCamera");
		camMain = cam.GetComponent<MouseLook>();			
	}
	
	void Update ()
	{	
		
		// FromFullScreen is set only by the "f" key, so this catches leaving full screen after
		// using it: controls freeze, focus is marked lost and the next click can resume.
		if (!Screen.fullScreen && FromFullScreen)
		{
			look.enabled = false;			
			motor.enabled = false;
			camMain.enabled=false;
			gameHasFocus=false;
			FromFullScreen=false;				
			On = false;			
		}			

		if(Input.GetKeyDown("f")) 
		{
			// Uses the desktop's current resolution for full screen.
			Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, true);	

			PlantBuildingBG1.guiTexture.pixelInset=new Rect(0, -212, 360, 220);
			PlantBuildingBG2.guiTexture.pixelInset=new Rect(-550, -212, 550, 220);	
			PlantBuildingBG3.guiTexture.pixelInset=new Rect(-120, 0, 120, 180);					
			FromFullScreen=true;
		}
		
		// On guards against re-running this on every click; it stays true until the player leaves
		// full screen or the nozzle is paused.
		if (Input.GetButtonDown("Fire1") && On == false) 
		{			
			gameHasFocus=true;

			// Order matters: movement comes back when the hints camera is off, then is turned off
			// again if the build or Q&A camera is on, so those two cameras win.
			if (HintsCamera.camera.enabled == false)
			{
				StartMoving();				
			}	
			if (Buildplantcamera.camera.enabled == true)
			{		
				StopMoving();				
			}
			if (QandAcamera.camera.enabled == true)
			{			
				StopMoving();				
			}
				
			// The nozzle look comes back only once AllGlobal.StartDone is true.
			if (PTCamera.camera.enabled==true&&(PTGlobals.GetComponent<AllGlobal>().StartDone==true))	
			{
				PTNozzle.GetComponent<MyMouseLook>().enabled = true;
			}	
			
			On = true;
		}		
	}
	
	/// <summary>
	/// Drawn every GUI pass while unfocused; the nozzle look is also kept off so the mouse does not
	/// steer it during pause, until a click turns it on again.
	/// </summary>
	void OnGUI()
	{
		if (!gameHasFocus)		
		{
			GUI.DrawTexture(new Rect(200,0, 600, 600) , PauseTexture, ScaleMode.ScaleToFit, true, 0);	
			if (PTCamera.camera.enabled)	
			{
				PTNozzle.GetComponent<MyMouseLook>().enabled = false;	
				On = false;
			}
		}
	}
			
	/// <summary>
	/// Unity calls this on every focus change, so losing focus brings up the pause image through
	/// OnGUI.
	/// </summary>
	void OnApplicationFocus(bool focusStatus) 
	{
		gameHasFocus = focusStatus;
	}
		
	private void StopMoving()
	{	
		look.enabled = false;			
		motor.enabled = false;
		camMain.enabled=false;
	}
	
	private void StartMoving()
	{
		look.enabled = true;			
		motor.enabled = true;
		camMain.enabled=true;
	}	

}
