/*
 * Abandons the open question when clicked or when Cancel() is called directly. It deletes the
 * PlayerPrefs key set through pref, clears the matching done flag on one of four module Q&A
 * scripts, and hands control back to the player. It also resets the answer GUI and fades the music
 * up. WhichMod, WhichObject and pref must be set before Cancel runs, and names with no match skip
 * the flag reset. Start caches scene objects by name, so they must exist when this component
 * starts.
 */
using UnityEngine;
using System.Collections;


public class CancelQuestion : MonoBehaviour {
public GUITexture magnifier;
public Texture2D magnifierTexture;

	private GameObject qandaCamera;
	private GameObject Player;
	private GameObject cam;
	
	private GameObject Answer1;
	private GameObject Answer2;
	private GameObject Answer3;
	private GameObject Answer4;
	
	private GameObject moreInfo;
	
	private GameObject Picture;
	private GameObject Frame;

	private GUIText Answer1fontstuff;
	private GUIText Answer2fontstuff;
	private GUIText Answer3fontstuff;
	private GUIText Answer4fontstuff;
	
	public GameObject face;
	
	public GameObject GUIScore;
	public GameObject GUIPercentage;
	
	public float musicFadeTime;
	
	public GameObject music;
	public GameObject guibutterfly;
	CursorMode mode=CursorMode.Auto;
	public Texture2D hand;
	public Texture2D button;
	public Texture2D buttonhover;
	/// <summary>
	/// Set only through the write-only WhichObject property and compared case-sensitively against
	/// the object names in Cancel.
	/// </summary>
	private string	whichobject;
	/// <summary>
	/// Holds the PlayerPrefs key that Cancel deletes, readable and writable through pref.
	/// </summary>
	private string playerpref;
	private string whichmod;
	public Mod1QandAScript mod1QandA;
	public Mod2QandAScript mod2QandA;
	public Mod3QandAScript mod3QandA;
	public Mod4QandAScript mod4QandA;
	






	// Use this for initialization
	void Start () {
	
	
		
		qandaCamera = GameObject.Find("QandACamera");
		Player = GameObject.Find("FirstPersonController");
		cam = GameObject.Find("MainCamera");
		
		Answer1 = GameObject.Find ("GUIAnswer1");
		Answer2 = GameObject.Find ("GUIAnswer2");
		Answer3 = GameObject.Find ("GUIAnswer3");
		Answer4 = GameObject.Find ("GUIAnswer4");
		
		moreInfo = GameObject.Find ("GUIExplain");
		
		Picture = GameObject.Find ("GUIPicture");
		Frame = GameObject.Find ("GUIBox");
		
		Answer1fontstuff = Answer1.GetComponent<GUIText>();
		Answer2fontstuff = Answer2.GetComponent<GUIText>();
		Answer3fontstuff = Answer3.GetComponent<GUIText>();
		Answer4fontstuff = Answer4.GetComponent<GUIText>();

		
		
		}
		
		
	
	void OnMouseDown(){
		Cancel();
	
	}
	
	public void Cancel(){
			
		// Afterwards a HasKey check on this key finds nothing.
		PlayerPrefs.DeleteKey(playerpref);
		
		// Only the module named by whichmod is touched, and names must match exactly. For example,
		// WhichMod "Mod2" with WhichObject "skull" clears SkullDone on mod2QandA and leaves
		// skullDone on mod1QandA alone.
		if (whichmod == "Mod1"){
			if (whichobject == "skull"){
				mod1QandA.skullDone = false;
				}
			else if (whichobject == "book1"){
				mod1QandA.book1Done = false;
				}
			else if (whichobject == "pickaxe"){
				mod1QandA.axeDone = false;
				}
			else if (whichobject == "globe"){
				mod1QandA.globeDone = false;
				}
			else if (whichobject == "potion"){
				mod1QandA.potionDone = false;
				}
			else if (whichobject == "tubes"){
				mod1QandA.tubesDone = false;
				}
			else if (whichobject == "pot"){
				mod1QandA.potDone = false;
				}
			else if (whichobject == "coins"){
				mod1QandA.coinsDone = false;
				}
			else if (whichobject == "sack"){
				mod1QandA.sackDone = false;
				}
			else if (whichobject == "boots"){
				mod1QandA.bootsDone = false;
				}
			}
			
		if (whichmod == "Mod2"){
			if (whichobject == "aloe"){
				mod2QandA.AloeDone = false;
				}
			else if(whichobject == "well"){
				mod2QandA.WellDone = false;
				}
			else if(whichobject == "cactusQ1"){
				mod2QandA.Cactus1Done = false;
				}
			else if (whichobject == "yucca"){
				mod2QandA.YuccaDone = false;
				}
			else if (whichobject == "barrel"){
				mod2QandA.BarrelDone = false;
				}
			else if (whichobject == "skull"){
				mod2QandA.SkullDone = false;
				}
			else if (whichobject == "tumbleweed"){
				mod2QandA.TumbleweedDone = false;
				}
			else if (whichobject == "sagebrush"){
				mod2QandA.SagebrushDone = false;
				}
			else if(whichobject == "campfire"){
				mod2QandA.CampfireDone = false;
				}
			else if(whichobject == "cactusQ2"){
				mod2QandA.Cactus2Done = false;
				}
			}
			
		if (whichmod == "Mod3"){
			if (whichobject == "clothesline"){
				mod3QandA.clotheslineDone = false;
				}
			else if(whichobject == "mandrake"){
				mod3QandA.mandrakeDone = false;
				}
			else if(whichobject == "grain"){
				mod3QandA.grainDone = false;
				}
			else if (whichobject == "arrowroot"){
				mod3QandA.arrowDone = false;
				}
			else if (whichobject == "parsely"){
				mod3QandA.potparselyDone = false;
				}
			else if (whichobject == "garlic"){
				mod3QandA.garlicDone = false;
				}
			else if (whichobject == "fire"){
				mod3QandA.fireDone = false;
				}
			else if (whichobject == "onions"){
				mod3QandA.onionsDone = false;
				}
			else if(whichobject == "carrots"){
				mod3QandA.carrotsDone = false;
				}
			else if(whichobject == "oatmeal"){
				mod3QandA.oatmealDone = false;
				}
			}
		
		if (whichmod == "Mod4"){
			if (whichobject == "mushrooms"){
				mod4QandA.mushroomsDone = false;
				}
			else if(whichobject == "conifer1"){
				mod4QandA.conifer1Done = false;
				}
			else if(whichobject == "conifer2"){
				mod4QandA.conifer2Done = false;
				}
			else if (whichobject == "snow"){
				mod4QandA.snowDone = false;
				}
			else if (whichobject == "Cushionplant"){
				mod4QandA.cushionplantDone = false;
				}
			else if (whichobject == "blueflowers"){
				mod4QandA.blueflowersDone = false;
				}
			else if (whichobject == "Dung"){
				mod4QandA.dungDone = false;
				}
			else if (whichobject == "conifer3"){
				mod4QandA.conifer3Done = false;
				}
			else if(whichobject == "cowparsnip"){
				mod4QandA.cowparsnipDone = false;
				}
			else if(whichobject == "lichen"){
				mod4QandA.lichenDone = false;
				}
			}
		
		
		
		
			
			// Switches from the Q&A camera back to first-person play by re-enabling look and
			// movement on the player and look on the main camera.
			qandaCamera.GetComponent<Camera>().enabled = false;
			Player.GetComponent<MouseLook>().enabled = true;
			Player.GetComponent<CharacterMotor>().enabled = true;
			cam.GetComponent<MouseLook>().enabled = true;
			// The zone and question flags of all four modules are cleared, whichever module was
			// active.
			Mod1QandAScript.inzoneMod1 = false;
			Mod2QandAScript.inzoneMod2 = false;
			Mod3QandAScript.inzoneMod3 = false;
			Mod4QandAScript.inzoneMod4 = false;
			Mod1QandAScript.doingquestionMod1 = false;
			Mod2QandAScript.doingquestionMod2 = false;
			Mod3QandAScript.doingquestionMod3 = false;
			Mod4QandAScript.doingquestionMod4 = false;
			magnifier.guiTexture.enabled = true;
			magnifier.guiTexture.texture	= magnifierTexture;
		
			// Each answer text gets normal style and white color, so the next question starts from
			// the default look.
			Answer1fontstuff.fontStyle = FontStyle.Normal;
			Answer1fontstuff.material.color = Color.white;
			
			Answer2fontstuff.fontStyle = FontStyle.Normal;
			Answer2fontstuff.material.color = Color.white;
			
			Answer3fontstuff.fontStyle = FontStyle.Normal;
			Answer3fontstuff.material.color = Color.white;
			
			Answer4fontstuff.fontStyle = FontStyle.Normal;
			Answer4fontstuff.material.color = Color.white;
			
			moreInfo.guiText.enabled = false;
			face.guiTexture.enabled = false;
			guibutterfly.GetComponent<flap>().enabled = false;
			

			// The true argument includes inactive children, so every object under the score and
			// percentage GUIs goes back to layer 0.
			foreach (Transform t in GUIScore.GetComponentsInChildren<Transform>(true)) {
				t.gameObject.layer = 0;
			} //end of foreach
				

			foreach (Transform t in GUIPercentage.GetComponentsInChildren<Transform>(true)) {
				t.gameObject.layer = 0;
			} //end of foreach
			
			Picture.GetComponent<GUITexture>().enabled = false;
			Frame.GetComponent<GUITexture>().enabled = false;

		// Fades the music volume from 0.2 up to 0.7 over musicFadeTime seconds.
		StartCoroutine (Music (musicFadeTime, Fade.In));
		}
		
		/// <summary>
		/// Linear volume ramp that advances once per frame. i grows by deltaTime/timer, so with
		/// timer 2 at 60 fps each frame adds about 0.0083 and the ramp takes about 2 seconds. Lerp
		/// clamps i, so the frame on which i passes 1 still lands exactly on the end volume.
		/// </summary>
		private IEnumerator Music (float timer, Fade fadeType) {
			// Fade.Out reverses the range; Cancel only ever requests Fade.In.
			float start = fadeType == Fade.In ? 0.2f : 0.7f;
			
			float end = fadeType == Fade.In ? 0.7f : 0.2f;
			
			float i = 0.0f;
			float step = 1.0f / timer;
			
			while (i <= 1.0f) {
				i += step * Time.deltaTime;
				
				music.audio.volume = Mathf.Lerp(start, end, i);
			yield return null;
			}
			} //end of private IEnumerator Music
			
			
	
	void OnMouseEnter(){
		Enter();
		}
		
	/// <summary>
	/// Public so other code can show the hover state without a mouse event; the cursor hotspot is
	/// the texture's top-left corner.
	/// </summary>
	public void Enter(){
		Cursor.SetCursor(hand, Vector2.zero, mode);
		guiTexture.texture = buttonhover;
		}
		
	void OnMouseExit(){
		Exit();
		}
	
	public void Exit(){
		// A null texture restores the default system cursor.
		Cursor.SetCursor(null, Vector2.zero, mode);
		guiTexture.texture = button;
		
		}
		
	/// <summary>
	/// Write-only; the value is read only inside Cancel.
	/// </summary>
	public string WhichObject {
		set {whichobject = value;}
		}
		
	public string pref {
		get {
			return playerpref;
			}
		set {
			playerpref = value; 
			}
		}
		
	public string WhichMod {
		set {whichmod = value;}
		}

	private enum Fade { In, Out}
}
