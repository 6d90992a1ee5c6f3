/*
 * Runs a ten-question multiple-choice quiz for one scene object. Start reads ten '*'-separated
 * lines from a text resource and fills the ten hint meshes from them. Update opens the quiz when
 * the player clicks inside the zone, freezing movement and fading the music down. GoToNextQuestion
 * picks the line matching WhichObject and fills the question, answers, factoid and picture code.
 * RightAnswer is called with the chosen answer number; it marks the result and starts timed
 * coroutines that update the score, show the factoid and save the answered-question count to
 * PlayerPrefs.
 */
using System.Collections;
using System.IO;
using UnityEngine;


/// <summary>
/// Guarantees the AudioSource that the audio.PlayOneShot calls in RightAnswer play the success and
/// buzzer clips through.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class Mod2QandAScript : MonoBehaviour {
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
	/// Holds exactly ten lines. Start writes every line of the file in order, so a file with more
	/// than ten lines throws IndexOutOfRangeException. Each line needs at least ten '*'-separated
	/// fields, since indices 1 to 9 are read.
	/// </summary>
	private string[] alltext = new string[10];
	private StringReader reader;
	private int questionCounter;
	private System.Random Randomize = new System.Random();
	private int points;
	public GUIText Question;
	public GUIText Answer1;
	public GUIText Answer2;
	public GUIText Answer3;
	public GUIText Answer4;
	public GameObject GUIScore;
	private Score myscore = new Score();
	/// <summary>
	/// Must match one of the case-sensitive names tested in GoToNextQuestion, such as "Aloe" or
	/// "CactusQ1"; it selects the text line for this object.
	/// </summary>
	public string WhichObject;
	/// <summary>
	/// Holds the text "1" to "4" from field 1 of the selected line; RightAnswer compares it as a
	/// string, so any other value makes RightAnswer do nothing.
	/// </summary>
	private string correctAnswer;
	private string[] words;
	/// <summary>
	/// Both flags are static, so every instance of this script shares them. Update only opens a
	/// quiz while inzoneMod2 is true and doingquestionMod2 is false.
	/// </summary>
	public static bool doingquestionMod2;
	public static bool inzoneMod2 = false;
	public GUITexture check;
	private GameObject face;
	public Texture2D unhappyface;
	public Texture2D happyface;
	private GameObject magnifier;
	public Texture2D questionmarkTexture;
	public Texture2D magnifierTexture;
	private GameObject next;
	
	//Camera
	private GameObject HintCamera;
	private GameObject journalCamera;
	private GameObject qandaCamera;
	private GameObject QandAGUI;
	private Camera QandAcamera;
	
	//Player Control
	private GameObject cam;
	private MouseLook camMain;
	private GameObject Player;
	private CharacterMotor motor;
	private MouseLook look;
	
	//Animaition
	private Animation GUIanimation;
	
	//Completeness Tracker
	public bool AloeDone;
	public bool WellDone;
	public bool Cactus1Done;
	public bool YuccaDone;
	public bool BarrelDone;
	public bool SkullDone;
	public bool TumbleweedDone;
	public bool SagebrushDone;
	public bool CampfireDone;
	public bool Cactus2Done;
	public bool bootsDone;
	
	//Audio
	public AudioClip success;
	public AudioClip buzzer;
	public GUIText moreInfo;
	
	//GUITextures
	private string Picture;
	public GUITexture PictureBox;
	public GUITexture Frame;
	/// <summary>
	/// ShowFactoid shows Pic1 when field 9 is "1" and Pic2 when it is "2".
	/// </summary>
	public Texture2D Pic1;
	public Texture2D Pic2;

	//Other
	public float scoredelay;
	public float musicFadeTime;
	public GameObject music;
	public GameObject questioncount;
	/// <summary>
	/// ShowFactoid increments this once per finished question and stores it under the PlayerPrefs
	/// key "Mod2QCount".
	/// </summary>
	public int Mod2qcount;
	public GameObject guibutterfly;
	public CancelQuestion cancelquestion;
	public Answer1 answer1;
	public Answer2 answer2;
	public Answer3 answer3;
	public Answer4 answer4;
	/// <summary>
	/// Selects the direction of the volume ramp in Music: In goes from 0.2 to 0.7 and Out from 0.7
	/// to 0.2.
	/// </summary>
	enum Fade {In,Out}
	/// <summary>
	/// Vertical screen positions for the face beside answer rows 1 to 4; RightAnswer always uses
	/// 0.02 for the horizontal position.
	/// </summary>
	public float facepos1;
	public float facepos2;
	public float facepos3;
	public float facepos4;
	
	private void Start () {
		
		/*Get Line by Line from the Text File*/
		TextAsset textInfo = (TextAsset)Resources.Load("PlantQuestionsMod2.1", typeof(TextAsset));
		reader = new StringReader(textInfo.text);
		int i = 0;
		string s;
		while ((s = reader.ReadLine()) != null)
		{
			alltext[i] = s;
			i++;
		}
		reader.Close();

		
		
		//Deactivation of GUI Stuff
		check.guiTexture.enabled = false;
		// GameObject.Find only finds active objects with exactly these names; any that are missing
		// make the following lines throw.
		magnifier = GameObject.Find("GUIMagnifier");
		face = GameObject.Find("GUIFace");
		face.guiTexture.enabled = false;
		next = GameObject.Find("GUIBack");
		// The back button stays hidden until ShowFactoid enables it.
		next.GetComponent<GUITexture>().enabled = false;
		
		//Question and Answer Camera
		qandaCamera = GameObject.Find("QandACamera");
		QandAcamera = qandaCamera.GetComponent<Camera>();
			
		//GUI Animation
		QandAGUI = GameObject.Find("GUIQuestionStuff");
		GUIanimation = QandAGUI.GetComponent<Animation>();
		
		//Player Movement
		cam = GameObject.Find("MainCamera");
		camMain = cam.GetComponent<MouseLook>();
		Player = GameObject.Find("FirstPersonController");
		motor = Player.GetComponent<CharacterMotor>();
		look = Player.GetComponent<MouseLook>();
		
		//Hints and Journal Camera
		HintCamera = GameObject.Find("HintsCamera");
		journalCamera = GameObject.Find("JournalCamera");


		
			words = (alltext[6].Split('*'));
			Hint1.GetComponent<tk2dTextMesh>().text = words[7];
			words = (alltext[1].Split('*'));
			Hint2.GetComponent<tk2dTextMesh>().text = words[7];
			words = (alltext[2].Split('*'));
			Hint3.GetComponent<tk2dTextMesh>().text = words[7];
			words = (alltext[3].Split('*'));
			Hint4.GetComponent<tk2dTextMesh>().text = words[7];
			words = (alltext[4].Split('*'));
			Hint5.GetComponent<tk2dTextMesh>().text = words[7];
			words = (alltext[5].Split('*'));
			Hint6.GetComponent<tk2dTextMesh>().text = words[7];
			words = (alltext[0].Split('*'));
			Hint7.GetComponent<tk2dTextMesh>().text = words[7];
			words = (alltext[7].Split('*'));
			Hint8.GetComponent<tk2dTextMesh>().text = words[7];
			words = (alltext[8].Split('*'));
			Hint9.GetComponent<tk2dTextMesh>().text = words[7];
			words = (alltext[9].Split('*'));
			Hint10.GetComponent<tk2dTextMesh>().text = words[7];




	}
	
	void Update () {
		
		//If the player is in the zone and they click, start a Question and Answer session.
		if (inzoneMod2 == true && doingquestionMod2 == false && Input.GetButtonDown("Fire1") && journalCamera.GetComponent<Camera>().enabled == false) {
			QandAcamera.enabled = true;
			GUIanimation.Play("GUIAppear");
			// Turning off the player's look, motor and main-camera look freezes the player while
			// the quiz is shown.
			look.enabled = false;
			motor.enabled = false;
			camMain.enabled = false;
			magnifier.guiTexture.enabled = false;
			// GoToNextQuestion must fill the texts here, while GUIAppear plays, so the panel never
			// shows stale text.
			GoToNextQuestion();
			doingquestionMod2 = true;
			// Fades the music from 0.7 down to 0.2 over musicFadeTime seconds.
			StartCoroutine(Music(musicFadeTime, Fade.Out));
			// The true argument also includes inactive descendants, so every child of the score
			// and counter objects is moved to layer 8.
			foreach (Transform child in GUIScore.GetComponentsInChildren<Transform>(true)) {
				child.gameObject.layer = 8;
			}
			foreach (Transform child in questioncount.GetComponentsInChildren<Transform>(true)){
				child.gameObject.layer = 8;
			}
		}
		
	}

	/// <summary>
	/// Advances i by deltaTime/timer each frame and sets the volume from Lerp(start, end, i). For
	/// example, timer 2 gives a step of 0.5 per second, so a fade-out reaches 0.2 after about two
	/// seconds. Lerp clamps i to 1, so an overshoot on the last frame still lands exactly on end. A
	/// timer of 0 makes the step infinite and finishes in one frame.
	/// </summary>
	private IEnumerator Music(float timer, Fade fadeType) {
		float start = (fadeType == Fade.In) ? 0.2f : 0.7f; 
		float end = (fadeType == Fade.In) ? 0.7f : 0.2f;
		float i = 0.0f;
		float step = 1.0f / timer;
		while (i <= 1.0f) {
			i += step * Time.deltaTime;
			music.audio.volume = Mathf.Lerp(start,end,i);
			yield return null;
		}
	}
	
	/*Questions for the selected object, split up by * and grabbed from the questions textfile. 
	this probably a bad way to do it, but it did the job, and it seems like a probably easy way to add questions to the editor*/
	private void GoToNextQuestion() {
		// Every question re-tags the cancel and answer scripts with "Mod2"; the object branches
		// below then pass them the lower-case object name.
		cancelquestion.WhichMod = "Mod2";
		answer1.WhichMod = "Mod2";
		answer2.WhichMod = "Mod2";
		answer3.WhichMod = "Mod2";
		answer4.WhichMod = "Mod2";
		if (WhichObject == "Aloe"){
			words = (alltext[6].Split('*'));
			PlayerPrefs.SetString("Mod2Aloe", "Mod2Aloe");
			cancelquestion.pref = PlayerPrefs.GetString("Mod2Aloe");
			cancelquestion.WhichObject = "aloe";
			answer1.WhichObject = "aloe";
			answer2.WhichObject = "aloe";
			answer3.WhichObject = "aloe";
			answer4.WhichObject = "aloe";
		}
		if (WhichObject == "Well"){
			words = (alltext[7].Split('*'));
			PlayerPrefs.SetString("Mod2Well", "Mod2Well");
			cancelquestion.pref = PlayerPrefs.GetString("Mod2Well");
			cancelquestion.WhichObject = "well";
			answer1.WhichObject = "well";
			answer2.WhichObject = "well";
			answer3.WhichObject = "well";
			answer4.WhichObject = "well";
		}
		if (WhichObject == "CactusQ1"){
			words = (alltext[2].Split('*'));
			PlayerPrefs.SetString("Mod2CactusQ1", "Mod2CactusQ1");
			cancelquestion.pref = PlayerPrefs.GetString("Mod2CactusQ1");
			cancelquestion.WhichObject = "cactusQ1";
			answer1.WhichObject = "cactusQ1";
			answer2.WhichObject = "cactusQ1";
			answer3.WhichObject = "cactusQ1";
			answer4.WhichObject = "cactusQ1";
		}
		if (WhichObject == "Yucca"){
			words = (alltext[4].Split('*'));
			PlayerPrefs.SetString("Mod2Yucca", "Mod2Yucca");
			cancelquestion.pref = PlayerPrefs.GetString("Mod2Yucca");
			cancelquestion.WhichObject = "yucca";
			answer1.WhichObject = "yucca";
			answer2.WhichObject = "yucca";
			answer3.WhichObject = "yucca";
			answer4.WhichObject = "yucca";
		}
		if (WhichObject == "Barrel"){
			words = (alltext[8].Split('*'));
			PlayerPrefs.SetString("Mod2Barrel", "Mod2Barrel");
			cancelquestion.pref = PlayerPrefs.GetString("Mod2Barrel");
			cancelquestion.WhichObject = "barrel";
			answer1.WhichObject = "barrel";
			answer2.WhichObject = "barrel";
			answer3.WhichObject = "barrel";
			answer4.WhichObject = "barrel";
		}
		if (WhichObject == "Skull"){
			words = (alltext[9].Split('*'));
			PlayerPrefs.SetString("Mod2Skull", "Mod2Skull");
			cancelquestion.pref = PlayerPrefs.GetString("Mod2Skull");
			cancelquestion.WhichObject = "skull";
			answer1.WhichObject = "skull";
			answer2.WhichObject = "skull";
			answer3.WhichObject = "skull";
			answer4.WhichObject = "skull";
		}
		if (WhichObject == "Tumbleweed"){
			words = (alltext[3].Split('*'));
			PlayerPrefs.SetString("Mod2Tumbleweed", "Mod2Tumbleweed");
			cancelquestion.pref = PlayerPrefs.GetString("Mod2Tumbleweed");
			cancelquestion.WhichObject = "tumbleweed";
			answer1.WhichObject = "tumbleweed";
			answer2.WhichObject = "tumbleweed";
			answer3.WhichObject = "tumbleweed";
			answer4.WhichObject = "tumbleweed";
		}
		if (WhichObject == "Sagebrush"){
			words = (alltext[5].Split('*'));
			PlayerPrefs.SetString("Mod2Sagebrush", "Mod2Sagebrush");
			cancelquestion.pref = PlayerPrefs.GetString("Mod2Sagebrush");
			cancelquestion.WhichObject = "sagebrush";
			answer1.WhichObject = "sagebrush";
			answer2.WhichObject = "sagebrush";
			answer3.WhichObject = "sagebrush";
			answer4.WhichObject = "sagebrush";
		}
		if (WhichObject == "Campfire"){
			words = (alltext[0].Split('*'));
			PlayerPrefs.SetString("Mod2Campfire", "Mod2Campfire");
			cancelquestion.pref = PlayerPrefs.GetString("Mod2Campfire");
			cancelquestion.WhichObject = "campfire";
			answer1.WhichObject = "campfire";
			answer2.WhichObject = "campfire";
			answer3.WhichObject = "campfire";
			answer4.WhichObject = "campfire";
		}
		if (WhichObject == "CactusQ2"){
			words = (alltext[1].Split('*'));
			PlayerPrefs.SetString("Mod2CactusQ2", "Mod2CactusQ2");
			cancelquestion.pref = PlayerPrefs.GetString("Mod2CactusQ2");
			cancelquestion.WhichObject = "cactusQ2";
			answer1.WhichObject = "cactusQ2";
			answer2.WhichObject = "cactusQ2";
			answer3.WhichObject = "cactusQ2";
			answer4.WhichObject = "cactusQ2";
		}
		
		// Field layout: 1 is the correct answer number, 2 the question, 3 to 6 the four answers, 7
		// the hint, 8 the factoid and 9 the picture code.
		correctAnswer = words[1];
		Question.text = words[2];
		Answer1.text = words[3];
		Answer2.text = words[4];
		Answer3.text = words[5];
		Answer4.text = words[6];
		
		//Makes sure that for the more info part, the text from the textfile is read as a new line and not just "NEWLINE"
		string newText = words[8];
		newText = newText.Replace ("NEWLINE", "\n");
		moreInfo.text = "FACTOID: \n"+newText;
		Picture = words[9];
	}
	
	/*The cases for each question. Faces are moved around with the positions in the inspector*/
	public void RightAnswer(string answer) {
		// When the pick is right, the happy face goes on the chosen row, the success clip plays,
		// the row turns green, and Wait later scores and shows the factoid. When it is wrong, the
		// factoid shows after 2 seconds, then the block for the pick shows the unhappy face, turns
		// the pick red and the correct row green, and plays the buzzer. For example, with
		// correctAnswer "3" and answer "1", the face sits at facepos1, Answer1 goes red and
		// Answer3 green. A pick outside "1" to "4" only gets the factoid.
		if(correctAnswer == "1") {
			if (answer == "1"){
				face.guiTexture.enabled = true;
				face.guiTexture.texture = happyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos1);
				Animation anim = face.GetComponent<Animation>();
				// Both the happy and the unhappy face play the same "SadFace" clip; only the
				// texture differs.
				anim.Play("SadFace");
				audio.PlayOneShot (success);
				Answer1.material.color = Color.green;
				Answer1.fontStyle = FontStyle.Bold;
				StartCoroutine (Wait (scoredelay));
				
				
			}
			else {
				StartCoroutine(ShowFactoid(2f));
			}
			if (answer == "2") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = unhappyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos2);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				Answer2.material.color = Color.red;
				Answer2.fontStyle = FontStyle.Bold;
				audio.PlayOneShot (buzzer);
				Answer1.material.color = Color.green;
				Answer1.fontStyle = FontStyle.Bold;
			}
			if (answer == "3") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = unhappyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos3);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				Answer3.material.color = Color.red;
				Answer3.fontStyle = FontStyle.Bold;
				audio.PlayOneShot (buzzer);
				Answer1.material.color = Color.green;
				Answer1.fontStyle = FontStyle.Bold;
			}
			if (answer == "4") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = unhappyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos4);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				Answer4.material.color = Color.red;
				Answer4.fontStyle = FontStyle.Bold;
				audio.PlayOneShot (buzzer);
				Answer1.material.color = Color.green;
				Answer1.fontStyle = FontStyle.Bold;
			}
		}		
		else if (correctAnswer == "2") {
			if (answer == "2") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = happyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos2);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				audio.PlayOneShot (success);
				Answer2.material.color = Color.green;
				Answer2.fontStyle = FontStyle.Bold;
				StartCoroutine (Wait (scoredelay));
				
			}
			else {
				StartCoroutine(ShowFactoid(2f));
			}
			if (answer == "1") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = unhappyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos1);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				Answer1.material.color = Color.red;
				Answer1.fontStyle = FontStyle.Bold;
				audio.PlayOneShot (buzzer);
				Answer2.material.color = Color.green;
				Answer2.fontStyle = FontStyle.Bold;
			}
			if (answer == "3") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = unhappyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos3);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				Answer3.material.color = Color.red;
				Answer3.fontStyle = FontStyle.Bold;
				audio.PlayOneShot (buzzer);
				Answer2.material.color = Color.green;
				Answer2.fontStyle = FontStyle.Bold;
			}
			if (answer == "4") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = unhappyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos4);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				Answer4.material.color = Color.red;
				Answer4.fontStyle = FontStyle.Bold;
				audio.PlayOneShot (buzzer);
				Answer2.material.color = Color.green;
				Answer2.fontStyle = FontStyle.Bold;
			}
		}
		else if (correctAnswer == "3") {
			if (answer == "3") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = happyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos3);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				audio.PlayOneShot (success);
				Answer3.material.color = Color.green;
				Answer3.fontStyle = FontStyle.Bold;
				StartCoroutine (Wait (scoredelay));
				
			}
			else {
				StartCoroutine(ShowFactoid(2f));
			}
			if (answer == "2") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = unhappyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos2);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				Answer2.material.color = Color.red;
				Answer2.fontStyle = FontStyle.Bold;
				audio.PlayOneShot (buzzer);
				Answer3.material.color = Color.green;
				Answer3.fontStyle = FontStyle.Bold;
			}
			if (answer == "1") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = unhappyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos1);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				Answer1.material.color = Color.red;
				Answer1.fontStyle = FontStyle.Bold;
				audio.PlayOneShot (buzzer);
				Answer3.material.color = Color.green;
				Answer3.fontStyle = FontStyle.Bold;
			}
			if (answer == "4") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = unhappyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos4);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				Answer4.material.color = Color.red;
				Answer4.fontStyle = FontStyle.Bold;
				audio.PlayOneShot (buzzer);
				Answer3.material.color = Color.green;
				Answer3.fontStyle = FontStyle.Bold;
			}
		}
		else if (correctAnswer == "4") {
			if (answer == "4") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = happyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos4);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				audio.PlayOneShot (success);
				Answer4.material.color = Color.green;
				Answer4.fontStyle = FontStyle.Bold;
				StartCoroutine (Wait (scoredelay));
				
			}
			else {
				StartCoroutine(ShowFactoid(2f));
			}
			if (answer == "2") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = unhappyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos2);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				Answer2.material.color = Color.red;
				Answer2.fontStyle = FontStyle.Bold;
				audio.PlayOneShot (buzzer);
				Answer4.material.color = Color.green;
				Answer4.fontStyle = FontStyle.Bold;
			}
			if (answer == "3") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = unhappyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos3);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				Answer3.material.color = Color.red;
				Answer3.fontStyle = FontStyle.Bold;
				audio.PlayOneShot (buzzer);
				Answer4.material.color = Color.green;
				Answer4.fontStyle = FontStyle.Bold;
			}
			if (answer == "1") {
				face.guiTexture.enabled = true;
				face.guiTexture.texture = unhappyface;
				face.guiTexture.transform.position = new Vector2(0.02f,facepos1);
				Animation anim = face.GetComponent<Animation>();
				anim.Play("SadFace");
				Answer1.material.color = Color.red;
				Answer1.fontStyle = FontStyle.Bold;
				audio.PlayOneShot (buzzer);
				Answer4.material.color = Color.green;
				Answer4.fontStyle = FontStyle.Bold;
			}
		}

	}
	
	/*wait so points can be read before the cameras switch*/
	private IEnumerator Wait (float seconds){
		// After the first delay, Wait2 and ShowFactoid start together with the same delay. The
		// score and factoid therefore appear about twice scoredelay after a right answer. For
		// example, a scoredelay of 1.5 gives 3 seconds, against the fixed 2 seconds on a wrong
		// answer.
		yield return new WaitForSeconds (seconds);
		StartCoroutine(Wait2(scoredelay));
		StartCoroutine(ShowFactoid(scoredelay));
	}
	
	/*This function increments the score*/
	IEnumerator Wait2 (float seconds){
		yield return new WaitForSeconds (seconds);
			// These assignments go through Score's property setters, so what is added up is
			// decided in Score. The label shows AvailablePoints, and this code sets its color to
			// white only when the value is zero or more.
			myscore.TotalPoints = 10;
			// Looks the label up by name instead of using the GUIScore field, so the object must
			// be named exactly "GUIScore".
			GameObject guiscore = GameObject.Find("GUIScore");
			guiscore.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
			if (myscore.AvailablePoints >= 0) {
				guiscore.GetComponent<GUIText>().color = Color.white;
			}
			// Enables the flap component on the butterfly; nothing in this file disables it again.
			guibutterfly.GetComponent<flap>().enabled = true;
			
			myscore.CorrectQuestions = 1;
	}
	
	/*Showing the factoids. They are determined by whether or not there is supposed to be a picture in addition to the text. 
	The space after the factoid is used to give some time to the factoid to be read.*/
	IEnumerator ShowFactoid (float seconds){
		yield return new WaitForSeconds (seconds);
		moreInfo.guiText.enabled = true;
		Frame.guiTexture.enabled = true;
		// "0" means text only. Any value other than "0", "1" or "2" still shows the picture box
		// with whatever texture it last held.
		if (Picture != "0"){
			if (Picture == "1"){
				PictureBox.guiTexture.texture = Pic1;
			}
			if (Picture == "2"){
				PictureBox.guiTexture.texture = Pic2;
			}
			PictureBox.guiTexture.enabled = true;
		}
		// Showing the back button is the last visible step; after it, the answered count is
		// updated.
		next.GetComponent<GUITexture>().enabled = true;
		
		myscore.AnsweredQuestions = 1;
		
		Mod2qcount++;
		PlayerPrefs.SetInt("Mod2QCount", Mod2qcount);
		// The label always says "of 10", matching the ten lines held by alltext.
		questioncount.GetComponent<GUIText>().text = Mod2qcount + " of 10 questions answered in this module";
	}
}
