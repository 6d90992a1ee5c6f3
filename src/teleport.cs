/*
 * Moves the player between a home base and four module platforms when they step onto a trigger,
 * and rebuilds the world for the place they arrive. OnTriggerEnter either shows a timed warning
 * when no destination is set or hands the player to TeleportToExit. That method branches on the
 * exit platform's name to place the player, save the platform in PlayerPrefs, and switch music,
 * raycasters, rooms, creatures, hints and the question counter. The static last, shared by every
 * teleporter, holds the trigger that sent the player, so the arrival trigger does not send them
 * straight back; OnTriggerExit clears it. Start restores room and lantern state from the saved
 * platform.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class teleport : MonoBehaviour {
	//A script on a gameobject that has a collider that is a trigger.  
	//So triggering this platform will teleport you to the destination platform
	public Transform exit;
	/// <summary>
	/// Static, so every teleporter shares the name of the platform the player most recently arrived
	/// at.
	/// </summary>
	public static string currentPlatform;
	/// <summary>
	/// Transform of the trigger that sent the player on the latest teleport. It becomes null once
	/// the player steps off an arrival trigger whose exit points back to it.
	/// </summary>
	public static Transform last;
	Vector3 newPosition;
	Quaternion newRotation;
	GameObject player;
	CharacterMotor motor;
	Rigidbody body;
	GameObject flash;
	GameObject maincamera;
	/// <summary>
	/// Raycast components on the main camera, held as MonoBehaviour so that only their enabled flag
	/// is switched. The one for the current module is turned on, and the home base one is turned
	/// off while the player is away.
	/// </summary>
	MonoBehaviour Module1RC;
	MonoBehaviour HomeBaseRC;
	MonoBehaviour Module2RC;
	MonoBehaviour Module3RC;
	MonoBehaviour Module4RC;
	public Mod1QandAScript mod1QandA;
	public Mod2QandAScript mod2QandA;
	public Mod3QandAScript mod3QandA;
	public Mod4QandAScript mod4QandA;
	public float musicFadeTime;
	GameObject go;
	public GameObject Mod1Room;
	public GameObject Mod2Room;
	public GameObject Mod3Room;
	public GameObject Mod4Room;
	public GameObject HomeBaseRoom1;
	public GameObject HomeBaseRoom2;
	public GameObject HomeBaseRoom3;
	/// <summary>
	/// True while a warning object exists, so repeated trigger entries without an exit do not stack
	/// warnings.
	/// </summary>
	bool warningactive;
	public Rat rat1;
	public Rat rat2;
	public Spider Spider1;
	public Spider Spider2;
	public Bat bat;
	public GameObject musicplayer;
	public GameObject hints;
	public GameObject hintpageimage;
	public GameObject lanterncamera;
	public GameObject lanternlight;
	public GameObject questioncount;
	public ParticleSystem fireMod2;
	public ParticleSystem smokeMod2;
	public AudioClip teleportsound;
	public Typist typistScript;
	
	// Use this for initialization
    void Start () {
	// These lookups go by name, so the scene must hold objects named MainCamera,
	// FirstPersonController and Flash before this runs.
	maincamera = GameObject.Find("MainCamera");
	Module1RC = maincamera.GetComponent<Mod1Raycast>();
	HomeBaseRC = maincamera.GetComponent<HomeBaseRaycast>();
	Module2RC = maincamera.GetComponent<Mod2Raycast>();
	Module3RC = maincamera.GetComponent<Mod3Raycast>();
	Module4RC = maincamera.GetComponent<Mod4Raycast>();
	player = GameObject.Find("FirstPersonController");
	motor = player.GetComponent<CharacterMotor>();
	body = player.GetComponent<Rigidbody>();
	flash = GameObject.Find("Flash");
	//hide all modules
	if (!PlayerPrefs.HasKey("Platform")){
		Mod1Room.SetActive(false);
		Mod2Room.SetActive(false);
		Mod3Room.SetActive(false);
		Mod4Room.SetActive(false);
		questioncount.SetActive(false);
	}
		
		// The lantern starts off and is turned back on only when the saved platform is
		// PlatformMod3, which matches what TeleportToExit does on arrival there.
		lanterncamera.camera.enabled = false;
		lanternlight.light.enabled = false;
		//check for lantern
		if (PlayerPrefs.HasKey("Platform")){
			string currentPlatform = PlayerPrefs.GetString("Platform");
			if (currentPlatform == "PlatformMod3") {
				lanterncamera.camera.enabled = true;
				lanternlight.light.enabled = true;
			}
		}
	}	
	
	/// <summary>
	/// Runs for any collider that enters. The warning is shown whatever entered, but only the
	/// Player tag leads on to a teleport.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		//stop teleportation if door has not been chosen
		if (exit == null  &&  !warningactive){
			// The warning is loaded from Resources and kept in go so that DestroyWarning can
			// remove it.
			go = Instantiate(Resources.Load("GUIWarning")) as GameObject;
			go.transform.Find("WarningText").GetComponent<GUIText>().pixelOffset = new Vector2(-140f, 0);
			go.transform.Find("WarningText").GetComponent<GUIText>().text = "Hmm... maybe pick a destination first";
			StartCoroutine("DestroyWarning", 3);
			warningactive = true;
			return;
		}
		// Only allows player character to be teleported when they enter the trigger collider 
        if (other.gameObject.tag == "Player") {
            // Teleport player to exit
			if (exit == last){
				// The exit is the trigger that just sent the player here, so entering this one is
				// ignored. For example, A exits to B and B exits to A: arriving on B sets last to
				// A, B's check matches and returns, and stepping off B clears last.
				return;
			}
			TeleportToExit(other);
        }
    }    

    void OnTriggerExit() {
        // Clearing last only when it matches this trigger's exit re-enables the return trip once
        // the player has stepped off.
        if (exit == last) {
            last = null;
        }
    }
 
 	/// <summary>
 	/// Every branch repeats one move: set last to this trigger, place the player 0.6 units above
 	/// the exit's position with the exit's rotation, play the flash, and pass the exit's name to
 	/// Music. The rest of each branch switches scene parts for that platform. An exit with none of
 	/// the five names still plays the sound but moves nothing.
 	/// </summary>
 	void TeleportToExit(Collider other) {
		// Only allows player character to be Teleported when they enter the trigger collider. 
        if (other.gameObject.tag == "Player") {  
		// The sound is skipped while the static sfxOff flag is set.
		if (!OpeningSceneSetup.sfxOff){
			audio.PlayOneShot(teleportsound, 0.8f);
		}
            if (exit.gameObject.name == "PlatformMod1") {
	            Mod1Room.SetActive(true);
		            	
			    currentPlatform = exit.gameObject.name;
				// Saving the platform lets Start restore the rooms and the lantern on the next
				// load.
				PlayerPrefs.SetString("Platform", currentPlatform);
				last = transform;

                newPosition = exit.transform.position;
                newRotation = exit.transform.rotation;
			
				other.transform.position = new Vector3(newPosition.x, (newPosition.y + 0.6f), newPosition.z);
			    other.transform.rotation = newRotation;
				flash.GetComponent<ParticleSystem>().Play();
				musicplayer.GetComponent<Music>().NewMusic(exit.gameObject.name);
				Module1RC.enabled = true;
				HomeBaseRC.enabled = false;
				HomeBaseRoom1.SetActive(false);
				HomeBaseRoom2.SetActive(false);
				HomeBaseRoom3.SetActive(false);
				rat1.StartCoroutine("StartRat");
				rat2.StartCoroutine("StartRat");
				hints.GetComponent<HintList>().GetHints(exit.gameObject.name);
				hintpageimage.GetComponent<tk2dSprite>().SetSprite(1);
				questioncount.SetActive(true);
				// A saved count for this module is shown and copied into its question script, so
				// answers carry over between visits. With no key, the counter reads 0 of 10 and
				// the script keeps its own value.
				if (PlayerPrefs.HasKey("Mod1QCount")){
					int qcount = PlayerPrefs.GetInt("Mod1QCount");
					questioncount.GetComponent<GUIText>().text = qcount.ToString() + " of 10 questions answered in this module";
					questioncount.SetActive(true);
					mod1QandA.Mod1qcount = qcount;
				}
				else{
					questioncount.GetComponent<GUIText>().text = "0 of 10 questions answered in this module";
					questioncount.SetActive(true);
				}	
				typistScript.DestroyTypist();
				
            }
			if (exit.gameObject.name == "PlatformMod2") {
	            Mod2Room.SetActive(true);
				
			    currentPlatform = exit.gameObject.name;
				PlayerPrefs.SetString("Platform", currentPlatform);
				last = transform;

                newPosition = exit.transform.position;
                newRotation = exit.transform.rotation;
			
				other.transform.position = new Vector3(newPosition.x, (newPosition.y + 0.6f), newPosition.z);
			    other.transform.rotation = newRotation;
				flash.GetComponent<ParticleSystem>().Play();
				musicplayer.GetComponent<Music>().NewMusic(exit.gameObject.name);
				Module2RC.enabled = true;
				HomeBaseRC.enabled = false;
				Mod1Room.SetActive(false);
				HomeBaseRoom1.SetActive(false);
				HomeBaseRoom2.SetActive(false);
				HomeBaseRoom3.SetActive(false);
				Spider1.StartCoroutine("StartSpider");
				Spider2.StartCoroutine("StartSpider");
				hints.GetComponent<HintList>().GetHints(exit.gameObject.name);
				hintpageimage.GetComponent<tk2dSprite>().SetSprite(0);
				questioncount.SetActive(true);
				// Fire and smoke play again only if Mod2Raycast's static firetriggered flag is
				// set.
				if (Mod2Raycast.firetriggered){
					fireMod2.Play();
					smokeMod2.Play();
				}
				if (PlayerPrefs.HasKey("Mod2QCount")){
					int qcount = PlayerPrefs.GetInt("Mod2QCount");
					questioncount.GetComponent<GUIText>().text = qcount.ToString() + " of 10 questions answered in this module";
					questioncount.SetActive(true);
					mod2QandA.Mod2qcount = qcount;
				}
				else{
					questioncount.GetComponent<GUIText>().text = "0 of 10 questions answered in this module";
					questioncount.SetActive(true);
				}
				typistScript.DestroyTypist();
            }	
			if (exit.gameObject.name == "PlatformMod3") {
				currentPlatform = exit.gameObject.name;
				PlayerPrefs.SetString("Platform", currentPlatform);
				// Module 3 is the only branch that turns the lantern camera and light on; the home
				// branch turns them off.
				lanterncamera.camera.enabled = true;
				lanternlight.light.enabled = true;
				Mod3Room.SetActive(true);
				last = transform;

                newPosition = exit.transform.position;
                newRotation = exit.transform.rotation;
			
				other.transform.position = new Vector3(newPosition.x, (newPosition.y + 0.6f), newPosition.z);
			    other.transform.rotation = newRotation;
				flash.GetComponent<ParticleSystem>().Play();
				musicplayer.GetComponent<Music>().NewMusic(exit.gameObject.name);
				bat.StartCoroutine("StartBat");
				Module3RC.enabled = true;
				HomeBaseRC.enabled = false;
				HomeBaseRoom1.SetActive(false);
				HomeBaseRoom2.SetActive(false);
				HomeBaseRoom3.SetActive(false);
				hints.GetComponent<HintList>().GetHints(exit.gameObject.name);
				hintpageimage.GetComponent<tk2dSprite>().SetSprite(3);
				//speed debuff
				SpeedConstants.initialValue = 1.5f;
				// Sets the movement base to 1.5 and scales it by speedValue. With a speedValue of
				// 2, all three motor limits become 3.
				SpeedConstants.finalValue = SpeedConstants.initialValue * SpeedConstants.speedValue;
				motor.movement.maxForwardSpeed = SpeedConstants.finalValue;
       			motor.movement.maxBackwardsSpeed = SpeedConstants.finalValue;
				motor.movement.maxSidewaysSpeed = SpeedConstants.finalValue;
				questioncount.SetActive(true);
				if (PlayerPrefs.HasKey("Mod3QCount")){
					int qcount = PlayerPrefs.GetInt("Mod3QCount");
					questioncount.GetComponent<GUIText>().text = qcount.ToString() + " of 10 questions answered in this module";
					questioncount.SetActive(true);
					mod3QandA.Mod3qcount = qcount;
				}
				else{
					questioncount.GetComponent<GUIText>().text = "0 of 10 questions answered in this module";
					questioncount.SetActive(true);
				}
				typistScript.DestroyTypist();
            }
			if (exit.gameObject.name == "PlatformMod4") {
				currentPlatform = exit.gameObject.name;
				PlayerPrefs.SetString("Platform", currentPlatform);
	            Mod4Room.SetActive(true);		
				last = transform;

                newPosition = exit.transform.position;
                newRotation = exit.transform.rotation;
			
				other.transform.position = new Vector3(newPosition.x, (newPosition.y + 0.6f), newPosition.z);
			    other.transform.rotation = newRotation;
				flash.GetComponent<ParticleSystem>().Play();
				musicplayer.GetComponent<Music>().NewMusic(exit.gameObject.name);
				Module4RC.enabled = true;
				HomeBaseRC.enabled = false;
				HomeBaseRoom1.SetActive(false);
				HomeBaseRoom2.SetActive(false);
				HomeBaseRoom3.SetActive(false);
				hints.GetComponent<HintList>().GetHints(exit.gameObject.name);
				hintpageimage.GetComponent<tk2dSprite>().SetSprite(2);
				questioncount.SetActive(true);
				if (PlayerPrefs.HasKey("Mod4QCount")){
					int qcount = PlayerPrefs.GetInt("Mod4QCount");
					questioncount.GetComponent<GUIText>().text = qcount.ToString() + " of 10 questions answered in this module";
					questioncount.SetActive(true);
					mod4QandA.Mod4qcount = qcount;
				}
				else{
					questioncount.GetComponent<GUIText>().text = "0 of 10 questions answered in this module";
					questioncount.SetActive(true);
				}	
				typistScript.DestroyTypist();
            }
			// Arriving home turns the lantern off, shows the three home rooms, hides the counter
			// and hands raycasting back to HomeBaseRC.
			if (exit.gameObject.name == "PlatformHome") {
				currentPlatform = exit.gameObject.name;
				PlayerPrefs.SetString("Platform", currentPlatform);
				lanterncamera.camera.enabled = false;
				lanternlight.light.enabled = false;
				last = transform;

                newPosition = exit.transform.position;
                newRotation = exit.transform.rotation;
			
				other.transform.position = new Vector3(newPosition.x, (newPosition.y + 0.6f), newPosition.z);
			    other.transform.rotation = newRotation;
				flash.GetComponent<ParticleSystem>().Play();
				musicplayer.GetComponent<Music>().NewMusic(exit.gameObject.name);
				HomeBaseRoom1.SetActive(true);
				HomeBaseRoom2.SetActive(true);
				HomeBaseRoom3.SetActive(true);
				questioncount.SetActive(false);
				HomeBaseRC.enabled = true;
				// show the typist during Home Base visits in certain time windows
				if (Time.time > 120 & Time.time < 600){
					// Time.time counts seconds since startup. This branch and the next five form
					// six windows: 120–600, 1800–2400, 3600–4200, 5400–6000, 7200–7800 and
					// 9000–9600. At 2000 seconds the second window matches; at 1000 seconds none
					// matches, and the else removes the typist.
					typistScript.MakeTypist();
				}
				else if (Time.time > 1800 & Time.time < 2400){
					typistScript.MakeTypist();
				}
				else if (Time.time > 3600 & Time.time < 4200){
					typistScript.MakeTypist();
				}
				else if (Time.time > 5400 & Time.time < 6000){
					typistScript.MakeTypist();
				}
				else if (Time.time > 7200 & Time.time < 7800){
					typistScript.MakeTypist();
				}
				else if (Time.time > 9000 & Time.time < 9600){
					typistScript.MakeTypist();
				}
				else {
					typistScript.DestroyTypist();
				}
				// The module whose platform name matches last has its raycaster and room turned
				// off.
				if (last.gameObject.name == "PlatformMod1"){
 					Module1RC.enabled = false;
					Mod1Room.SetActive(false);
				} else if (last.gameObject.name == "PlatformMod2"){
					Module2RC.enabled = false;
					Mod2Room.SetActive(false);
				} else if (last.gameObject.name == "PlatformMod3"){
					Module3RC.enabled = false;
					Mod3Room.SetActive(false);
					//reset speed
					SpeedConstants.initialValue = 1f;
					// For Module 3 the movement base returns to 1, so a speedValue of 2 gives
					// limits of 2 instead of the 3 used inside the module.
					SpeedConstants.finalValue = SpeedConstants.initialValue * SpeedConstants.speedValue;
					motor.movement.maxForwardSpeed = SpeedConstants.finalValue;
       				motor.movement.maxBackwardsSpeed = SpeedConstants.finalValue;
					motor.movement.maxSidewaysSpeed = SpeedConstants.finalValue;
				} else if (last.gameObject.name == "PlatformMod4"){
					Module4RC.enabled = false;
					Mod4Room.SetActive(false);
				}
				// Hints are cleared on every arrival home, and each module branch calls GetHints
				// again on the next trip.
				hints.GetComponent<HintList>().DeleteAllHints();
            }
        }
    }
	enum Fade{
		In, 
		Out
	}
	
	 IEnumerator Wait(float seconds){
		yield return new WaitForSeconds(seconds);
		motor.canControl = true;
	}
	
	/// <summary>
	/// Waits the given number of seconds, destroys the warning object and clears warningactive, so
	/// a later entry without an exit can warn again.
	/// </summary>
	IEnumerator DestroyWarning(float seconds){
		yield return new WaitForSeconds(seconds);
		Destroy(go);
		warningactive = false;
	}
}
