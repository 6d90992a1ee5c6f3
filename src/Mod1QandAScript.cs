/*
 * Gives the player a multiple-choice question about whichever object `WhichObject` names, and
 * shows the result. `Start` reads ten '*'-separated lines from a text resource into `alltext`,
 * fills the ten hint meshes and hides the result widgets. While the static `inzoneMod1` flag is
 * set and no question is open, a Fire1 press does several things: it switches to the Q&A camera,
 * freezes player movement and looks, fades the music down and fills the question from the matching
 * line. The answer buttons then call `RightAnswer`, which marks the choice with colour, face and
 * sound. It then chains coroutines that reveal the factoid and update the score and saved
 * answered-question count.
 */
using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// `PlayOneShot` in `RightAnswer` plays through this object's AudioSource, so the attribute keeps
/// one present.
/// </summary>
[RequireComponent (typeof (AudioSource))]

public class Mod1QandAScript : MonoBehaviour {

	public GameObject Hint1;
	public GameObject Hint2;
	public GameObject Hint3;
	public GameObject Hint4;
	public GameObject Hint5;
	public GameObject Hint6;
	public GameObject Hint7;
	public GameObject Hint8;
	public GameObject Hint9;
	public GameObject Hint10;
	
	/// <summary>
	/// Holds exactly ten raw question lines. Each line splits on '*' into these fields: [1] correct
	/// answer number, [2] question, [3]-[6] the four answers, [7] hint, [8] factoid with "NEWLINE"
	/// markers, [9] picture code.
	/// </summary>
	private string[] alltext = new string[10];
	StringReader reader;
	public GameObject GUIScore;
	
	/// <summary>
	/// Nothing in this class reads or writes this counter; the answered count shown to the player
	/// is kept in `Mod1qcount`.
	/// </summary>
	private int questionCounter;
	public GUIText Question;
	public GUIText Answer1;
	public GUIText Answer2;
	public GUIText Answer3;
	public GUIText Answer4;
	public GUIText moreInfo;
	public string WhichObject;
	/// <summary>
	/// Kept as the text "1" to "4" so `RightAnswer` can compare it directly with the button's
	/// answer string.
	/// </summary>
	private string correctAnswer;
	
	/// <summary>
	/// Picture code from field 9: "0" keeps the picture hidden, and "1" or "2" selects `Pic1` or
	/// `Pic2` in `ShowFactoid`.
	/// </summary>
	private string Picture;
	public GUITexture PictureBox;
	public GUITexture Frame;
	public Texture2D Pic1;
	public Texture2D Pic2;
	
	/// <summary>
	/// Scratch split result, reused by `Start` and `GoToNextQuestion`; after `Start` it holds the
	/// fields of the last line split there (`alltext[9]`).
	/// </summary>
	private string[] words;
	/// <summary>
	/// Static, so it is shared by every instance. This class sets it true when a question opens and
	/// never sets it back, which blocks Fire1 from opening another question.
	/// </summary>
	public static bool doingquestionMod1;
	/// <summary>
	/// Static zone flag, read by `Update`; this class never assigns it after its initial false.
	/// </summary>
	public static bool inzoneMod1 = false;
	
	public GUITexture check;
	private GameObject face;
	public Texture2D unhappyface;
	public Texture2D happyface;
	private GameObject magnifier;
	public Texture2D questionmarkTexture;
	public Texture2D magnifierTexture;
	private GameObject next;
	private GameObject HintCamera;
	private GameObject journalCamera;
	private GameObject qandaCamera;
	private GameObject QandAGUI;
	private Camera QandAcamera;
	private GameObject cam;
	private MouseLook camMain;
	private GameObject Player;
	private CharacterMotor motor;
	private MouseLook look;
	private Score myscore = new Score();
	
	private Animation GUIanimation;
	
	// for firing audio completed notes
	public bool book1Done = false;
	public bool skullDone = false;
	public bool axeDone = false;
	public bool globeDone = false;
	public bool potionDone = false;
	public bool tubesDone = false;
	public bool potDone = false;
	public bool coinsDone = false;
	public bool sackDone = false;
	public bool bootsDone = false;
	
	
	// Use this for initialization
	private void Start () {
		// The resource is loaded by name with no extension, as `Resources.Load` expects.
		TextAsset Questions0mod1 = (TextAsset)Resources.Load("PlantQuestionsMod1.1", typeof(TextAsset));
		reader = new StringReader(Questions0mod1.text);
		int i = 0;
		
  		string line;
		// A resource with more than ten lines overflows `alltext` at index 10 and throws. With
		// fewer lines, the later `Split` calls on the null slots throw `NullReferenceException`.
		while( ( line = reader.ReadLine() ) != null )
			{
				alltext[i] = line;
				i++;
			}
		reader.Close();
		
		check.guiTexture.enabled = false;
			
		magnifier = GameObject.Find("GUIMagnifier");
		
		face = GameObject.Find("GUIFace");
		face.guiTexture.enabled = false;
		
		next = GameObject.Find("GUIBack");
		next.GetComponent<GUITexture>().enabled = false;
		
		qandaCamera = GameObject.Find("QandACamera");
		QandAcamera = qandaCamera.GetComponent<Camera>();
		
		QandAGUI = GameObject.Find("GUIQuestionStuff");
		GUIanimation = QandAGUI.GetComponent<Animation>();
		
		cam = GameObject.Find("MainCamera");
		camMain = cam.GetComponent<MouseLook>();
		
		Player = GameObject.Find("FirstPersonController");
		motor = Player.GetComponent<CharacterMotor>();
		look = Player.GetComponent<MouseLook>();
		
		HintCamera = GameObject.Find("HintsCamera");
		journalCamera = GameObject.Find("JournalCamera");

		// `"*"[0]` is the char '*', so each line splits on that one character. The hint text is
		// always field 7.
		words = alltext[0].Split("*"[0]);
		Hint1.GetComponent<tk2dTextMesh>().text = words[7];
		
		// Hint order does not follow line order. This matches the object order in
		// `GoToNextQuestion`: Hint2 is the skull line (2), Hint3 the tubes line (1), Hint4 the
		// sack line (5), Hint5 the potion line (4) and Hint6 the globe line (3).
		words = alltext[2].Split("*"[0]);
		Hint2.GetComponent<tk2dTextMesh>().text = words[7];	
		
		words = alltext[1].Split("*"[0]);
		Hint3.GetComponent<tk2dTextMesh>().text = words[7];
		
		words = alltext[5].Split("*"[0]);
		Hint4.GetComponent<tk2dTextMesh>().text = words[7];
		
		words = alltext[4].Split("*"[0]);
		Hint5.GetComponent<tk2dTextMesh>().text = words[7];
		
		words = alltext[3].Split("*"[0]);
		Hint6.GetComponent<tk2dTextMesh>().text = words[7];
		
		words = alltext[6].Split("*"[0]);
		Hint7.GetComponent<tk2dTextMesh>().text = words[7];
		
		words = alltext[7].Split("*"[0]);
		Hint8.GetComponent<tk2dTextMesh>().text = words[7];
		
		words = alltext[8].Split("*"[0]);
		Hint9.GetComponent<tk2dTextMesh>().text = words[7];
		
		words = alltext[9].Split("*"[0]);
		Hint10.GetComponent<tk2dTextMesh>().text = words[7];
		
		// The factoid, picture and frame stay hidden until `ShowFactoid` enables them after an
		// answer.
		moreInfo.guiText.enabled = false;
		PictureBox.guiTexture.enabled = false;
		Frame.guiTexture.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Both static flags must agree: the player is in the zone and no question is already open.
		if(inzoneMod1 == true && doingquestionMod1 == false){
			 // A click is ignored while the journal camera is rendering, so the journal and the
			 // Q&A panel never open together.
			 if(Input.GetButtonDown("Fire1") && journalCamera.GetComponent<Camera>().enabled == false ) {
				
				QandAcamera.enabled = true;
				GUIanimation.Play("GUIAppear");
				
				// The player's look, motion and camera look are all disabled, so clicks on answers
				// don't turn the view or move the player.
				look.enabled = false;
				motor.enabled = false;
				camMain.enabled = false;
				magnifier.guiTexture.enabled = false;
				

				// Fills the texts before the flag is set. `GoToNextQuestion` reads `WhichObject`,
				// so that field must already name the object in range.
				GoToNextQuestion();
				
				//set the boolen that says a question is being answered to true, so the player cannot activate any more questions
				doingquestionMod1 = true;
				StartCoroutine(Music(musicFadeTime, Fade.Out));
				
				// The `true` argument includes inactive children, so every object under the score
				// and counter is moved to layer 8, hidden or not.
				foreach ( Transform child in GUIScore.GetComponentsInChildren<Transform>(true) ) {
					child.gameObject.layer = 8;
				}
				
				foreach ( Transform child in questioncount.GetComponentsInChildren<Transform>(true) ) {
					child.gameObject.layer = 8;
				}
			}
		}
	}
	
	private enum Fade {In, Out};
	/// <summary>
	/// Fades `music`'s volume between 0.2 and 0.7. Out goes 0.7 to 0.2, and In goes 0.2 to 0.7.
	/// </summary>
	IEnumerator Music(float timer, Fade fadeType) {
     	float start = (fadeType == Fade.In) ? 0.2f : 0.7f;
     	float end = (fadeType == Fade.In) ? 0.7f : 0.2f;
     	float i = 0f;
     	// `step` is progress per second. For a 2-second fade, step is 0.5, so `i` passes 1 after
     	// about 2 seconds of frames and the loop ends.
     	float step = 1f / timer;
    
     	while (i <= 1f) {
        	i += step * Time.deltaTime;
        	// `Mathf.Lerp` clamps its third argument to 0..1, so the last frame, where `i`
        	// slightly exceeds 1, still lands exactly on `end`.
        	music.audio.volume = Mathf.Lerp(start, end, i);
        	// This waits one frame, so the loop advances once per frame.
        	yield return null;
     	}
	}
	
	/// <summary>
	/// Points the cancel and answer handlers at this module and at the current object, saves a
	/// PlayerPrefs key for that object, then fills the question widgets from the chosen line.
	/// </summary>
	private void GoToNextQuestion() {
		cancelquestion.WhichMod = "Mod1";
		answer1.WhichMod = "Mod1";
		answer2.WhichMod = "Mod1";
		answer3.WhichMod = "Mod1";
		answer4.WhichMod = "Mod1";
		
		
		// Each object name maps to one line: Pickaxe 0, testTubes1 1, skull 2, globe 3,
		// PotionGreen2 4, sack1 5, CookingPot 6, boots 7, book1 8, CoinStack 9. The names passed
		// on to the handlers are shortened and lowercase, such as "pickaxe".
		if(WhichObject == "book1"){
			words = alltext[8].Split("*"[0]);
			PlayerPrefs.SetString("Mod1Book1", "Mod1Book1");
			// The key is written and then read straight back, so `cancelquestion.pref` gets the
			// same string that was stored.
			cancelquestion.pref = PlayerPrefs.GetString("Mod1Book1");
			cancelquestion.WhichObject = "book1";
			answer1.WhichObject = "book1";
			answer2.WhichObject = "book1";
			answer3.WhichObject = "book1";
			answer4.WhichObject = "book1";
		}
		if(WhichObject == "skull"){
			words = alltext[2].Split("*"[0]);
			PlayerPrefs.SetString("Mod1Skull", "Mod1Skull");
			cancelquestion.pref = PlayerPrefs.GetString("Mod1Skull");
			cancelquestion.WhichObject = "skull";
			answer1.WhichObject = "skull";
			answer2.WhichObject = "skull";
			answer3.WhichObject = "skull";
			answer4.WhichObject = "skull";
		}
		if(WhichObject == "Pickaxe"){
			words = alltext[0].Split("*"[0]);
			PlayerPrefs.SetString("Mod1Pickaxe", "Mod1Pickaxe");
			cancelquestion.pref = PlayerPrefs.GetString("Mod1Pickaxe");
			cancelquestion.WhichObject = "pickaxe";
			answer1.WhichObject = "pickaxe";
			answer2.WhichObject = "pickaxe";
			answer3.WhichObject = "pickaxe";
			answer4.WhichObject = "pickaxe";
		}
		if(WhichObject == "globe"){
			words = alltext[3].Split("*"[0]);
			PlayerPrefs.SetString("Mod1Globe", "Mod1Globe");
			cancelquestion.pref = PlayerPrefs.GetString("Mod1Globe");
			cancelquestion.WhichObject = "globe";
			answer1.WhichObject = "globe";
			answer2.WhichObject = "globe";
			answer3.WhichObject = "globe";
			answer4.WhichObject = "globe";
		}
		if(WhichObject == "PotionGreen2"){
			words = alltext[4].Split("*"[0]);
			PlayerPrefs.SetString("Mod1Potion", "Mod1Potion");
			cancelquestion.pref = PlayerPrefs.GetString("Mod1Potion");
			cancelquestion.WhichObject = "potion";
			answer1.WhichObject = "potion";
			answer2.WhichObject = "potion";
			answer3.WhichObject = "potion";
			answer4.WhichObject = "potion";
		}
		if(WhichObject == "testTubes1"){
			words = alltext[1].Split("*"[0]);
			PlayerPrefs.SetString("Mod1Tubes", "Mod1Tubes");
			cancelquestion.pref = PlayerPrefs.GetString("Mod1Tubes");
			cancelquestion.WhichObject = "tubes";
			answer1.WhichObject = "tubes";
			answer2.WhichObject = "tubes";
			answer3.WhichObject = "tubes";
			answer4.WhichObject = "tubes";
		}
		if(WhichObject == "CookingPot"){
			words = alltext[6].Split("*"[0]);
			PlayerPrefs.SetString("Mod1Pot", "Mod1Pot");
			cancelquestion.pref = PlayerPrefs.GetString("Mod1Pot");
			cancelquestion.WhichObject = "pot";
			answer1.WhichObject = "pot";
			answer2.WhichObject = "pot";
			answer3.WhichObject = "pot";
			answer4.WhichObject = "pot";
		}
		if(WhichObject == "CoinStack"){
			words = alltext[9].Split("*"[0]);
			PlayerPrefs.SetString("Mod1Coins", "Mod1Coins");
			cancelquestion.pref = PlayerPrefs.GetString("Mod1Coins");
			cancelquestion.WhichObject = "coins";
			answer1.WhichObject = "coins";
			answer2.WhichObject = "coins";
			answer3.WhichObject = "coins";
			answer4.WhichObject = "coins";
		}
		if(WhichObject == "sack1"){
			words = alltext[5].Split("*"[0]);
			PlayerPrefs.SetString("Mod1Sack", "Mod1Sack");
			cancelquestion.pref = PlayerPrefs.GetString("Mod1Sack");
			cancelquestion.WhichObject = "sack";
			answer1.WhichObject = "sack";
			answer2.WhichObject = "sack";
			answer3.WhichObject = "sack";
			answer4.WhichObject = "sack";
		}
		if(WhichObject == "boots"){
			words = alltext[7].Split("*"[0]);
			PlayerPrefs.SetString("Mod1Boots", "Mod1Boots");
			cancelquestion.pref = PlayerPrefs.GetString("Mod1Boots");
			cancelquestion.WhichObject = "boots";
			answer1.WhichObject = "boots";
			answer2.WhichObject = "boots";
			answer3.WhichObject = "boots";
			answer4.WhichObject = "boots";
		}
		
		// If `WhichObject` matched none of the names above, `words` still holds the fields of
		// whatever line was split last. Those old fields fill the question.
		correctAnswer = words[1];
		Question.text = words[2];
		Answer1.text = words[3];
		Answer2.text = words[4];
		Answer3.text = words[5];
		Answer4.text = words[6];
		string info = words[8];
		// A factoid such as "Grows fastNEWLINEin shade" becomes two lines on screen.
		info = info.Replace("NEWLINE","\n");
		moreInfo.text = "FACTOID: \n"+ info;
		Picture = words[9];

	}
	
	/// <summary>
	/// Called with the chosen answer "1" to "4". The outer branch is chosen by the correct answer
	/// and the inner tests by the choice. If `correctAnswer` is outside "1"-"4", nothing happens at
	/// all.
	/// </summary>
	public void RightAnswer(string answer) {
		if (correctAnswer == "1") 
			{ 
				if (answer == "1")
				{
				// Correct choice: the face moves to the row of that answer via `facepos1`. The
				// happy texture shows and the success sound plays. Scoring and the factoid wait on
				// `Wait`.
				face.guiTexture.enabled = true;
				face.guiTexture.texture = happyface;
				face.guiTexture.transform.position = new Vector2(0.02f, facepos1);
					 	 
				Animation anim = face.GetComponent<Animation>();
				// The clip named "SadFace" plays for right and wrong answers alike; only the
				// texture swapped in before it differs.
				anim.Play("SadFace");
					
				audio.PlayOneShot(success);
				Answer1.material.color = Color.green;
				Answer1.fontStyle = FontStyle.Bold;
				StartCoroutine(Wait(scoredelay));
				}
				else
				{
					// Any choice other than the correct one shows the factoid after a fixed 2
					// seconds and skips scoring. This also happens for an answer string outside
					// "1"-"4", which then gets no colouring.
					StartCoroutine(ShowFactoid(2f));
				}
				
				// Wrong choice: the chosen answer turns red and bold, the correct answer (here
				// answer 1) turns green and bold, and the face sits at the chosen row.
				if (answer == "2")
				{
					face.guiTexture.enabled = true;
					face.guiTexture.texture = unhappyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos2);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
					Answer2.material.color = Color.red;
					Answer2.fontStyle = FontStyle.Bold;
					audio.PlayOneShot(buzzer);
					Answer1.material.color = Color.green;
					Answer1.fontStyle = FontStyle.Bold;
				}
				if (answer == "3")
				{
					face.guiTexture.enabled = true;
					face.guiTexture.texture = unhappyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos3);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
					Answer3.material.color = Color.red;
					Answer3.fontStyle = FontStyle.Bold;
					audio.PlayOneShot(buzzer);
					Answer1.material.color = Color.green;
					Answer1.fontStyle = FontStyle.Bold;
				}
				if (answer == "4")
				{
					face.guiTexture.enabled = true;
					face.guiTexture.texture = unhappyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos4);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
					Answer4.material.color = Color.red;
					Answer4.fontStyle = FontStyle.Bold;
					audio.PlayOneShot(buzzer);
					Answer1.material.color = Color.green;
					Answer1.fontStyle = FontStyle.Bold;
				}
				
			}
			
			else if(correctAnswer == "2")	
			{
				// The same pattern with answer 2 correct: a match scores, and any other choice
				// shows the factoid after 2 seconds while 2 is painted green.
				if (answer == "2") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = happyface;
				face.guiTexture.transform.position = new Vector2(0.02f, facepos2);
						 
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
						 
				audio.PlayOneShot(success);
				Answer2.material.color = Color.green;
				Answer2.fontStyle = FontStyle.Bold;
				StartCoroutine(Wait(scoredelay));
				}
				else
				{
					StartCoroutine(ShowFactoid(2f));
				}
				
				if (answer == "1") 
				{
					face.guiTexture.enabled = true;
					face.guiTexture.texture = unhappyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos1);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
					Answer1.material.color = Color.red;
					Answer1.fontStyle = FontStyle.Bold;
					audio.PlayOneShot(buzzer);
					Answer2.material.color = Color.green;
					Answer2.fontStyle = FontStyle.Bold;
				}
				if (answer == "3") 
				{
					face.guiTexture.enabled = true;
					face.guiTexture.texture = unhappyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos3);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
					Answer3.material.color = Color.red;
					Answer3.fontStyle = FontStyle.Bold;
					audio.PlayOneShot(buzzer);
					Answer2.material.color = Color.green;
					Answer2.fontStyle = FontStyle.Bold;
				}
				if (answer == "4") 
				{
					face.guiTexture.enabled = true;
					face.guiTexture.texture = unhappyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos4);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
					Answer4.material.color = Color.red;
					Answer4.fontStyle = FontStyle.Bold;
					audio.PlayOneShot(buzzer);
					Answer2.material.color = Color.green;
					Answer2.fontStyle = FontStyle.Bold;
				}
			}
			
			else if(correctAnswer == "3")	
			{
				// Answer 3 correct: the same layout as above, with `Answer3` painted green on
				// every wrong choice.
				if (answer == "3") {
					face.guiTexture.enabled = true;
					face.guiTexture.texture = happyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos3);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
						 
					audio.PlayOneShot(success);
					Answer3.material.color = Color.green;
					Answer3.fontStyle = FontStyle.Bold;
					StartCoroutine(Wait(scoredelay));
				}
				else
				{
					StartCoroutine(ShowFactoid(2f));
				}
				
				if (answer == "2") {
					face.guiTexture.enabled = true;
					face.guiTexture.texture = unhappyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos2);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
					Answer2.material.color = Color.red;
					Answer2.fontStyle = FontStyle.Bold;
					audio.PlayOneShot(buzzer);
					Answer3.material.color = Color.green;
					Answer3.fontStyle = FontStyle.Bold;
				}
				if (answer == "1") {					
					face.guiTexture.enabled = true;
					face.guiTexture.texture = unhappyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos1);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
					Answer1.material.color = Color.red;
					Answer1.fontStyle = FontStyle.Bold;
					audio.PlayOneShot(buzzer);
					Answer3.material.color = Color.green;
					Answer3.fontStyle = FontStyle.Bold;
				}
				if (answer == "4") {
					face.guiTexture.enabled = true;
					face.guiTexture.texture = unhappyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos4);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
					Answer4.material.color = Color.red;
					Answer4.fontStyle = FontStyle.Bold;
					audio.PlayOneShot(buzzer);
					Answer3.material.color = Color.green;
					Answer3.fontStyle = FontStyle.Bold;
				}
			}
			
			else if(correctAnswer == "4")	
			{
				// Answer 4 correct: the same layout, with `Answer4` painted green on every wrong
				// choice.
				if (answer == "4") {
					face.guiTexture.enabled = true;
					face.guiTexture.texture = happyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos4);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
						 
					audio.PlayOneShot(success);
					Answer4.material.color = Color.green;
					Answer4.fontStyle = FontStyle.Bold;
					StartCoroutine(Wait(scoredelay));
				}
				else
				{
					StartCoroutine(ShowFactoid(2f));
				}
				
				if (answer == "2") {
					face.guiTexture.enabled = true;
					face.guiTexture.texture = unhappyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos2);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
					Answer2.material.color = Color.red;
					Answer2.fontStyle = FontStyle.Bold;
					audio.PlayOneShot(buzzer);
					Answer4.material.color = Color.green;
					Answer4.fontStyle = FontStyle.Bold;
				}
				if (answer == "3") {
					face.guiTexture.enabled = true;
					face.guiTexture.texture = unhappyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos3);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
					Answer3.material.color = Color.red;
					Answer3.fontStyle = FontStyle.Bold;
					audio.PlayOneShot(buzzer);
					Answer4.material.color = Color.green;
					Answer4.fontStyle = FontStyle.Bold;
				}
				if (answer == "1") {
					face.guiTexture.enabled = true;
					face.guiTexture.texture = unhappyface;
					face.guiTexture.transform.position = new Vector2(0.02f, facepos1);
						 
					Animation anim = face.GetComponent<Animation>();
					anim.Play("SadFace");
					Answer1.material.color = Color.red;
					Answer1.fontStyle = FontStyle.Bold;
					audio.PlayOneShot(buzzer);
					Answer4.material.color = Color.green;
					Answer4.fontStyle = FontStyle.Bold;
				}
			}
	}
	
	
	// Start delay on the scoring, so that the player can see that they got the right answer - sad face switches for happy face. 
	//Sound plays. Then the score appears. 
	
	IEnumerator Wait(float seconds) {
		// Only the correct path reaches here. Score and factoid each wait another `scoredelay`, so
		// with a `scoredelay` of 1 both appear about 2 seconds after the click.
		yield return new WaitForSeconds(seconds);
		StartCoroutine(Wait2(scoredelay));
		StartCoroutine(ShowFactoid(scoredelay));
	}
	
	IEnumerator Wait2(float seconds) {
		yield return new WaitForSeconds(seconds);
		// Passes the fixed value 10 to `Score`; what `TotalPoints` and `AvailablePoints` do with
		// it lives in that class.
		myscore.TotalPoints = 10;
		// The score label is looked up by name on each call instead of using the `GUIScore` field.
		GameObject guiscore = GameObject.Find("GUIScore");
		guiscore.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
		
		// The label turns white only when the value is zero or more; otherwise it keeps its
		// current colour.
		if (myscore.AvailablePoints >= 0)
		{
			guiscore.GetComponent<GUIText>().color = Color.white;
		}
		
		// Enables the `flap` script on the butterfly object after a correct answer.
		guibutterfly.GetComponent<flap>().enabled = true;
		
		myscore.CorrectQuestions = 1;
	}
	
	
	/// <summary>
	/// The shared end of both paths. It reveals the factoid, frame and Back button, then records
	/// one more answered question.
	/// </summary>
	IEnumerator ShowFactoid(float seconds) {
		yield return new WaitForSeconds(seconds);
		moreInfo.guiText.enabled = true;
		Frame.guiTexture.enabled = true;
		
		// A code that is neither "0", "1" nor "2" still enables the picture box, showing whatever
		// texture it last had.
		if(Picture != "0"){
			if(Picture == "1")
			{
				PictureBox.guiTexture.texture = Pic1;
			}
			if(Picture == "2")
			{
				PictureBox.guiTexture.texture = Pic2;
			}
			PictureBox.guiTexture.enabled = true;
		}
		
		next.GetComponent<GUITexture>().enabled = true;
		
		myscore.AnsweredQuestions = 1;
		// The counter is only written to PlayerPrefs here, never read. With `Mod1qcount` at 3, it
		// saves 4 and shows "4 of 10 questions answered in this module".
		Mod1qcount++;
		PlayerPrefs.SetInt("Mod1QCount",Mod1qcount);
		questioncount.GetComponent<GUIText>().text = Mod1qcount.ToString() + " of 10 questions answered in this module";
	}

	//managing my audio
	public AudioClip success;
	public AudioClip buzzer;
	
	//managing the delay on the scoring, so player can sse Happy face and hear the happy tone. So it does not just switch on and go. 
	public float scoredelay;
	
	//fading music
	public float musicFadeTime;
	public GameObject music;
	
	//for the question score count
	public GameObject questioncount;
	/// <summary>
	/// Public, so its starting value comes from the inspector; `ShowFactoid` adds one per answered
	/// question.
	/// </summary>
	public int Mod1qcount;
	public GameObject overallscore;
	public GameObject guibutterfly;
	
	//updating the finished boxes
	public CancelQuestion cancelquestion;
	public Answer1 answer1;
	public Answer2 answer2;
	public Answer3 answer3;
	public Answer4 answer4;
	
	//face positions
	public float facepos1;
	public float facepos2;
	public float facepos3;
	public float facepos4;
	
}
