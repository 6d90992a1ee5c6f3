/*
 * Acts as a clickable button that closes the menu and restores the play mode that was active
 * before. Start finds the player, main camera, plant-building objects and per-module raycast
 * scripts by name. ReturnToGame first turns movement, look and cursor lock back on, then runs a
 * series of independent checks on shared flags (quiz, building, hints, password, journal, tossing,
 * maps). Each check reopens its camera or script, and several of them freeze movement again. The
 * raycast scripts come back only after a short coroutine delay.
 */
using UnityEngine;
using System.Collections;

public class BackToGame : MonoBehaviour
{
	private CursorMode mode = CursorMode.Auto;
	public Texture2D hand;
    public Texture2D button;
    public Texture2D buttonhover;
	
	public GameObject menucamera;
	
	private CharacterMotor motor;
	private MouseLook look;
	
	public GameObject magnifier;
	
	private GameObject Player;
	
	private GameObject cam; 
   private MouseLook camMain;
   
   public GameObject StartUpStuff;
   
   public GameObject HIntcamera;
   public GameObject PWcamera;
   public GameObject qandaCamera;
   
   public GameObject journalcamera;
   public GameObject passwordenter;	
   public GameObject PTCamera;
   public GameObject plantCamera;
   private GameObject plantparts;
   private GameObject plantcamera;
   
   private GameObject garden;
   private GameObject finishbuild;
   
   public GUIText Fire;
   
   private MonoBehaviour HomeBaseRC;
   private MonoBehaviour Module1RC;
   private MonoBehaviour Module2RC;
   private MonoBehaviour Module3RC;
   private MonoBehaviour Module4RC;
	
	private MonoBehaviour SpeedControl;
	
	public GameObject rotateplant;
	public GameObject lanterncamera;

	// Use this for initialization
	void Start ()
	{
		// All lookups use exact scene names, and ReturnToGame uses these objects without null
		// checks, so they must exist when Start runs.
		Player = GameObject.Find("FirstPersonController");
		motor = Player.GetComponent<CharacterMotor>();
		look = Player.GetComponent<MouseLook>();
		
		cam = GameObject.Find("MainCamera");
		camMain = cam.GetComponent<MouseLook>();
      
      plantparts = GameObject.Find("PartSize");
      plantcamera = GameObject.Find("BuildPlantCamera");
      
      garden = GameObject.Find("GUIManageGarden");
      finishbuild = GameObject.Find("DoneBuilding");
      
      HomeBaseRC = cam.GetComponent<HomeBaseRaycast>();
      Module1RC = cam.GetComponent<Mod1Raycast>();
      Module2RC = cam.GetComponent<Mod2Raycast>();
      Module3RC = cam.GetComponent<Mod3Raycast>();
      Module4RC = cam.GetComponent<Mod4Raycast>();
      
		// SpeedControl comes from this button's own GameObject, not from the player.
		SpeedControl = gameObject.GetComponent<SpeedControl>();
	}
	
	

	
	public void OnMouseDown()
	{
		// Exit resets the cursor and button texture before the menu is closed.
		Exit();
		ReturnToGame ();
	}

   public void ReturnToGame()
   {   
		
		rotateplant.GetComponent<RotatePlant>().enabled = true;
		
		SpeedControl.enabled = false;
      menucamera.camera.enabled = false;
      
      General.menuOn = false;
      
      
      look.enabled = true;
      motor.enabled = true;
      // One number caps all three directions, e.g. a speedValue of 6 gives 6 forward, backward and
      // sideways.
      SpeedConstants.finalValue = 1f * SpeedConstants.speedValue;
      
      motor.movement.maxForwardSpeed = SpeedConstants.finalValue;
      motor.movement.maxBackwardsSpeed = SpeedConstants.finalValue;
      motor.movement.maxSidewaysSpeed = SpeedConstants.finalValue;
      
      magnifier.guiTexture.enabled = true;
      
      camMain.enabled = true;
      // These are only the base state; later branches can turn look and movement off again or
      // unlock the cursor.
      Screen.lockCursor = true;
		
		// The raycast scripts are not enabled here; DelayRayCast turns one on after 0.1 seconds.
		StartCoroutine("DelayRayCast", 0.1f);
      
      if(Mod1QandAScript.doingquestionMod1 ||Mod2QandAScript.doingquestionMod2
          || Mod3QandAScript.doingquestionMod3 || Mod4QandAScript.doingquestionMod4)
      	{     		
         	qandaCamera.camera.enabled = true;
         
        	 	magnifier.guiTexture.enabled = false;
         
         	look.enabled = false;
         	motor.enabled = false;

         	camMain.enabled = false;
         	Screen.lockCursor = false;
       	}
      
      
      // Building a plant reopens the build camera and its slider, garden and finish scripts, and
      // clearing PWOn here makes the password branch below skip.
      if(BuildTrigger.InPlace)
      {
      	plantcamera.camera.enabled = true;
         plantparts.GetComponent<HSlider>().enabled = true;
         plantparts.GetComponent<SkeletonHSlider>().enabled = true;
         garden.GetComponent<Garden>().enabled = true;
         finishbuild.GetComponent<GUIFinishedPlant>().enabled = true;
         magnifier.guiTexture.enabled = false;
      
         look.enabled = false;
         motor.enabled = false;

         camMain.enabled = false;
         	
         StartUpStuff.GetComponent<General>().PWOn =  false;   
      } 
      
      
      
      
      if(StartUpStuff.GetComponent<General>().HintsOn)
      {
      
         HIntcamera.camera.enabled = true;
        
         magnifier.guiTexture.enabled = false;
        
         look.enabled = false;
         motor.enabled = false;

         camMain.enabled = false;
      }
      
      
      if(StartUpStuff.GetComponent<General>().PWOn)
      {
      	magnifier.guiTexture.enabled = false;
      
         look.enabled = false;
         motor.enabled = false;

         camMain.enabled = false;
         
      	PWcamera.camera.enabled = true;
      	
      	// This runs before the JournalOn branch below, so it sees the journal camera as it was
      	// before this call.
      	if(!journalcamera.camera.enabled)
      	{
      		passwordenter.GetComponent<PasswordEnter>().enabled = true;
      	}
      }
      
      if(StartUpStuff.GetComponent<General>().JournalOn)
      {
      	journalcamera.camera.enabled = true;
      }
      
      
      // In the started case the plant camera and text come back and ShotsLeft is reset to 4.
      // Whether or not the game has started, the Shooter is re-enabled while PTCamera is on.
      if(PTCamera.camera.enabled&StartGame.TossingGameStarted == true)
      {
      	
         plantCamera.camera.enabled = true;
         AllGlobal.ShotsLeft = 4;
         // SendMessage calls a Receiving method on the Fire text's GameObject with this string.
         Fire.SendMessage("Receiving", "Water cannon is ready. You have 3 tries");
         GameObject.Find("GUITextPlantPart").GetComponent<GUIText>().enabled = true;
         GameObject.Find("FireLocation2").GetComponent<Shooter>().enabled = true;
         
      }
       if(PTCamera.camera.enabled&!StartGame.TossingGameStarted)
       {
        
         GameObject.Find("FireLocation2").GetComponent<Shooter>().enabled = true;
       }
      
      // StartupStuff is looked up by name here instead of through the StartUpStuff field.
      if(GameObject.Find("StartupStuff").GetComponent<General>().MapsOn)
      {
      	GameObject.Find("StartupStuff").GetComponent<Maps>().enabled = true;
      }
      
   }
   
   
   /// <summary>
   /// At most one raycast script is enabled, the one named by General.whichRC. Any other value
   /// enables none.
   /// </summary>
   IEnumerator DelayRayCast(float seconds) {
      yield return new WaitForSeconds (seconds);      
 			
 			if(General.whichRC == "HomeBaseRC")
      		HomeBaseRC.enabled = true;     	
      	
      	if(General.whichRC == "Module1RC")
      		Module1RC.enabled = true;
      
      	if(General.whichRC == "Module2RC")
				Module2RC.enabled = true;
			
			if(General.whichRC == "Module3RC")
      		Module3RC.enabled = true;
			
			if(General.whichRC == "Module4RC")
      		Module4RC.enabled = true;
}
	
		
		void OnMouseEnter()
	{
		Enter();
	}
	
	public void Enter()
	{
		// A hotspot of Vector2.zero is the texture's top-left corner.
		Cursor.SetCursor(hand, Vector2.zero, mode);
	    guiTexture.texture = buttonhover;
	}
	
	void OnMouseExit()
	{
		Exit();
	}
	
	public void Exit()
	{
		// Passing null restores the default system cursor.
		Cursor.SetCursor(null, Vector2.zero, mode);
      guiTexture.texture = button;
	}
}
