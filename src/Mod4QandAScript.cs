// Example array with asterisk delimiter
// 0=filename, 1=correct answer (1-4), 2=question, 3-6 = answer 1-4, 7 = hint, 8 = info
// In element 8 (the info shown as a factoid), add NEWLINE to indicate
// where a new line should be added, so text doesn’t go off the bottom of screen because not enough
// horizontal space
// 9 = picture to show with the factoid (0 = none, 1 or 2)

using UnityEngine;
using System.Collections;
using System.IO;
using System;



/// <summary>
/// Runs a ten-question quiz for one module. Start loads ten asterisk-delimited rows from a text
/// resource, copies field 7 of each row into a hint label and hides the result widgets. When the
/// player clicks inside the zone while no quiz or journal is open, Update freezes movement and
/// look, shows the Q&amp;A camera and GUI, fades the music down and calls GoToNextQuestion. That
/// method picks the row for WhichObject, tags the cancel and answer scripts with the module and
/// object, and fills in the question, the four options, the factoid and the picture choice. A
/// caller then passes the chosen option to RightAnswer, which marks the options and starts timed
/// coroutines that update the score, reveal the factoid and count the question as answered.
/// </summary>
[RequireComponent(typeof(AudioSource))]

public class Mod4QandAScript : MonoBehaviour
{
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
	
	
	private StringReader reader; 
	/// <summary>
	/// One raw row per question, kept in file order. The row index is the question slot that
	/// GoToNextQuestion picks by WhichObject and that Start uses for the hints; the array has room
	/// for ten rows.
	/// </summary>
	private string[] alltext = new string[10];
	/// <summary>
	/// Score object owned by this component; Wait2 and ShowFactoid write to it after an answer.
	/// </summary>
	Score myscore = new Score();
	public GameObject GUIScore;
	private int questionCounter;
	public  GUIText Question;
	public  GUIText Answer1;
	public  GUIText Answer2;
	public  GUIText Answer3;
	public  GUIText Answer4;
	
	
	public  GUIText moreInfo;
	/// <summary>
	/// Must hold one of the case-sensitive names tested in GoToNextQuestion, such as "mushrooms" or
	/// "Cushionplant"; it decides which row is asked.
	/// </summary>
	public string WhichObject;
	/// <summary>
	/// Field 1 of the current row, kept as the text "1" to "4" and compared as a string in
	/// RightAnswer.
	/// </summary>
	private string correctAnswer;
	/// <summary>
	/// Field 9 of the current row; ShowFactoid treats "0" as no picture, "1" as Pic1 and "2" as
	/// Pic2.
	/// </summary>
	private string Picture;
	public GUITexture PictureBox;
	public GUITexture Frame;
	public Texture2D Pic1;
	public Texture2D Pic2;
	/// <summary>
	/// The current row split on '*'. GoToNextQuestion reuses whatever row it last held if
	/// WhichObject matches no name.
	/// </summary>
	private string[] words;
	private AudioSource asource;
	/// <summary>
	/// Static, so it is shared by every instance and open to other scripts; Update will not open a
	/// question while it is true.
	/// </summary>
	public static bool doingquestionMod4;
	public GUITexture check;
	private GameObject face;
	/// <summary>
	/// Screen heights at which the face icon is placed beside options 1 to 4; its x position is
	/// always 0.02.
	/// </summary>
	public float facepos1;
	public float facepos2;
	public float facepos3;
	public float facepos4;
	public Texture2D unhappyface;
	public Texture2D happyface;
	/// <summary>
	/// Static flag that Update needs to be true before a click opens the quiz.
	/// </summary>
	public static bool inzoneMod4 = false;
	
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
	
	private Animation GUIanimation;

	public bool mushroomsDone;
	public bool conifer1Done;
	public bool conifer2Done;
	public bool snowDone;
	public bool cushionplantDone;
	public bool blueflowersDone;
	public bool dungDone;
	public bool conifer3Done;
	public bool cowparsnipDone;
	public bool lichenDone;

	/// <summary>
	/// Direction for Music: In raises the volume from 0.2 to 0.7, Out lowers it from 0.7 to 0.2.
	/// </summary>
	private enum Fade
	{
		In,
		Out
	}
	
	void Start ()
	{
	// The resource name has no extension, as Resources.Load expects, and the asset must sit under
	// a Resources folder.
	TextAsset textFile = (TextAsset)Resources.Load("PlantQuestionsMod4.1", typeof(TextAsset));
	reader = new StringReader(textFile.text);
	
	// Copies the lines in order so that row j becomes question j; a blank line still takes a slot.
	int j = 0;
	string line;
			while((line = reader.ReadLine()) != null)
			{
				alltext[j] = line;
				j++;
			}
			reader.Close ();
	
	// The check mark, face and back button stay hidden until an answer has been given.
	check.guiTexture.enabled = false;
	magnifier = GameObject.Find("GUIMagnifier");
	asource = GetComponent<AudioSource>();
	face = GameObject.Find("GUIFace");
	face.guiTexture.enabled = false;
	next = GameObject.Find("GUIBack");
	next.GetComponent<GUITexture>().enabled = false;
	

	// These objects are looked up by name once, so the scene must contain objects with exactly
	// these names.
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
	
	
	

		
		// Each hint label gets field 7 of a row, but not in row order: Hint2 reads row 2 and Hint3
		// row 1, Hint4 reads row 5, Hint5 row 4 and Hint6 row 3, and the rest read the row one
		// below their number.
		words = alltext[0].Split('*');
		Hint1.GetComponent<tk2dTextMesh>().text = words[7];
		
		words = alltext[2].Split('*');
		Hint2.GetComponent<tk2dTextMesh>().text = words[7];
	
		words = alltext[1].Split('*');
		Hint3.GetComponent<tk2dTextMesh>().text = words[7];
	
		words = alltext[5].Split('*');
		Hint4.GetComponent<tk2dTextMesh>().text = words[7];
	
		words = alltext[4].Split('*');
		Hint5.GetComponent<tk2dTextMesh>().text = words[7];
	
		words = alltext[3].Split('*');
		Hint6.GetComponent<tk2dTextMesh>().text = words[7];
	
		words = alltext[6].Split('*');
		Hint7.GetComponent<tk2dTextMesh>().text = words[7];
	
		words = alltext[7].Split('*');
		Hint8.GetComponent<tk2dTextMesh>().text = words[7];
	
		words = alltext[8].Split('*');
		Hint9.GetComponent<tk2dTextMesh>().text = words[7];
	
		words = alltext[9].Split('*');
		Hint10.GetComponent<tk2dTextMesh>().text = words[7];
	
	

		
		// The factoid text, picture and frame start hidden; ShowFactoid shows them once the
		// question is answered.
		moreInfo.guiText.enabled = false;
		PictureBox.guiTexture.enabled = false;
		Frame.guiTexture.enabled = false;
		
		
		
	}
	
	void Update ()
	{
		// GetButtonDown is true only on the frame of the press, so one click opens one question.
		// The journal-camera test stops the quiz from opening over the journal.
		if (inzoneMod4 == true && !doingquestionMod4  && Input.GetButtonDown ("Fire1") && !journalCamera.GetComponent<Camera>().enabled)
			{
			
			QandAcamera.enabled=true;
			
			GUIanimation.Play("GUIAppear");
		
			// Look on the player and on the main camera and the character motor are all turned off
			// so the view cannot move while answering.
			look.enabled = false;
			motor.enabled = false;
			camMain.enabled = false;
			magnifier.guiTexture.enabled = false;
			
			// Fills the question text before the flag is set, so the GUI animation shows the new
			// content.
			GoToNextQuestion();
			doingquestionMod4 = true;
			// Only the fade-out is started here; the volume drops from 0.7 to 0.2 over
			// musicFadeTime seconds.
			StartCoroutine (Music( musicFadeTime, Fade.Out ));
			
			// The true argument takes in inactive children too, and the result includes the root,
			// so every object in the score and counter trees moves to layer 8.
			foreach (Transform trans in GUIScore.GetComponentsInChildren<Transform>(true))
	    		{
					trans.gameObject.layer = 8;
				}
				
				foreach (Transform trans in questioncount.GetComponentsInChildren<Transform>(true))
	    		{
					trans.gameObject.layer = 8;
				}

			}
	}
	
	public float musicFadeTime;
	public GameObject music;
	
	/// <summary>
	/// Steps i from 0 past 1 at 1/timer per second and lerps the volume each frame. Example: timer
	/// 2 gives step 0.5, so after about 2 seconds i passes 1 and the loop ends. Lerp clamps, so the
	/// last frame sets exactly the end value. A timer of 0 makes step infinite and the fade
	/// finishes in one frame.
	/// </summary>
	IEnumerator Music( float timer, Fade fadeType ){
		float start = fadeType == Fade.In ? 0.2f : 0.7f;
		float end = fadeType == Fade.In ? 0.7f : 0.2f;
		float i = 0.0f;
		float step = 1.0f/timer;
		while (i <= 1.0f) {
			i += step * Time.deltaTime;
			music.audio.volume = Mathf.Lerp( start, end, i );
			yield return null;
		}
	}
	
	
	/// <summary>
	/// Chooses the row for WhichObject and sets up the cancel and answer scripts. The name tests
	/// are independent and case-sensitive, and at most one can match. Order matters: words must
	/// hold the chosen row before the field reads at the end.
	/// </summary>
	void GoToNextQuestion()
	{
	
	// Tells the cancel script and the four answer scripts which module the current question
	// belongs to.
	cancelquestion.WhichMod = "Mod4";
	answer1.WhichMod = "Mod4";
	answer2.WhichMod = "Mod4";
	answer3.WhichMod = "Mod4";
	answer4.WhichMod = "Mod4";
	
	if (WhichObject == "mushrooms")
	{			
		words = alltext[0].Split('*');
		// Stores a persistent key whose value equals its name and reads it straight back, so
		// cancelquestion.pref ends up holding that key name. The same pattern repeats for each
		// object.
		PlayerPrefs.SetString("Mod4Mushrooms","Mod4Mushrooms");
		cancelquestion.pref = PlayerPrefs.GetString("Mod4Mushrooms");
		cancelquestion.WhichObject = "mushrooms";
		answer1.WhichObject = "mushrooms";
		answer2.WhichObject = "mushrooms";
		answer3.WhichObject = "mushrooms";
		answer4.WhichObject = "mushrooms";
	}
	
	if (WhichObject == "conifer1")
	{			
		words = alltext[1].Split('*');
		PlayerPrefs.SetString("Mod4Conifer1","Mod4Conifer1");
		cancelquestion.pref = PlayerPrefs.GetString("Mod4Conifer1");
		cancelquestion.WhichObject = "conifer1";
		answer1.WhichObject = "conifer1";
		answer2.WhichObject = "conifer1";
		answer3.WhichObject = "conifer1";
		answer4.WhichObject = "conifer1";
	}
	
	if (WhichObject == "conifer2")
	{			
		words = alltext[2].Split('*');
		PlayerPrefs.SetString("Mod4Conifer2","Mod4Conifer2");
		cancelquestion.pref = PlayerPrefs.GetString("Mod4Conifer2");
		cancelquestion.WhichObject = "conifer2";
		answer1.WhichObject = "conifer2";
		answer2.WhichObject = "conifer2";
		answer3.WhichObject = "conifer2";
		answer4.WhichObject = "conifer2";
	}
	
	if (WhichObject == "snow")
	{			
		words = alltext[3].Split('*');
		PlayerPrefs.SetString("Mod4Snow","Mod4Snow");
		cancelquestion.pref = PlayerPrefs.GetString("Mod4Snow");
		cancelquestion.WhichObject = "snow";
		answer1.WhichObject = "snow";
		answer2.WhichObject = "snow";
		answer3.WhichObject = "snow";
		answer4.WhichObject = "snow";
	}
	
	if (WhichObject == "Cushionplant")
	{			
		words = alltext[4].Split('*');
		PlayerPrefs.SetString("Mod4Cushionplant","Mod4Cushionplant");
		cancelquestion.pref = PlayerPrefs.GetString("Mod4Cushionplant");
		cancelquestion.WhichObject = "Cushionplant";
		answer1.WhichObject = "Cushionplant";
		answer2.WhichObject = "Cushionplant";
		answer3.WhichObject = "Cushionplant";
		answer4.WhichObject = "Cushionplant";
	}
	
	if (WhichObject == "blueflowers")
	{			
		words = alltext[5].Split('*');
		PlayerPrefs.SetString("Mod4Blueflowers","Mod4Blueflowers");
		cancelquestion.pref = PlayerPrefs.GetString("Mod4Blueflowers");
		cancelquestion.WhichObject = "blueflowers";
		answer1.WhichObject = "blueflowers";
		answer2.WhichObject = "blueflowers";
		answer3.WhichObject = "blueflowers";
		answer4.WhichObject = "blueflowers";
	}
	
	if (WhichObject == "Dung"){			
		words = alltext[6].Split('*');
		PlayerPrefs.SetString("Mod4Dung","Mod4Dung");
		cancelquestion.pref = PlayerPrefs.GetString("Mod4Dung");
		cancelquestion.WhichObject = "Dung";
		answer1.WhichObject = "Dung";
		answer2.WhichObject = "Dung";
		answer3.WhichObject = "Dung";
		answer4.WhichObject = "Dung";
	}
	
	if (WhichObject == "conifer3")
	{			
		words = alltext[7].Split('*');
		PlayerPrefs.SetString("Mod4Conifer3","Mod4Conifer3");
		cancelquestion.pref = PlayerPrefs.GetString("Mod4Conifer3");
		cancelquestion.WhichObject = "conifer3";
		answer1.WhichObject = "conifer3";
		answer2.WhichObject = "conifer3";
		answer3.WhichObject = "conifer3";
		answer4.WhichObject = "conifer3";
	}
	
	if (WhichObject == "cowparsnip")
	{			
		words = alltext[8].Split('*');
		PlayerPrefs.SetString("Mod4Cowparsnip","Mod4Cowparsnip");
		cancelquestion.pref = PlayerPrefs.GetString("Mod4Cowparsnip");
		cancelquestion.WhichObject = "cowparsnip";
		answer1.WhichObject = "cowparsnip";
		answer2.WhichObject = "cowparsnip";
		answer3.WhichObject = "cowparsnip";
		answer4.WhichObject = "cowparsnip";
	}
	
	if (WhichObject == "lichen")
	{			
		words = alltext[9].Split('*');
		PlayerPrefs.SetString("Mod4Lichen","Mod4Lichen");
		cancelquestion.pref = PlayerPrefs.GetString("Mod4Lichen");
		cancelquestion.WhichObject = "lichen";
		answer1.WhichObject = "lichen";
		answer2.WhichObject = "lichen";
		answer3.WhichObject = "lichen";
		answer4.WhichObject = "lichen";
	}
	
	
	// Reads fields 1 to 9, so each row needs at least ten asterisk-separated fields; a shorter row
	// makes these reads throw.
	correctAnswer = words[1];
	
	Question.text = words[2];
	Answer1.text = words[3];
	Answer2.text = words[4];
	Answer3.text = words[5];
	Answer4.text = words[6];
	
	string details = words[8];
	// Turns each NEWLINE marker into a line break; for example "Cold soilNEWLINEslows decay" shows
	// as two lines under the FACTOID heading.
	details = details.Replace("NEWLINE","\n");
	moreInfo.text = "FACTOID: \n" + details;
	
	
	Picture = words[9];
	
	}

	public AudioClip success;
	public AudioClip buzzer;

	/// <summary>
	/// Seconds to wait after a right answer before the score update and the factoid; each stage
	/// waits this long.
	/// </summary>
	public float scoredelay;

	/// <summary>
	/// Checks the chosen option against correctAnswer. A right choice gets the happy face beside
	/// it, the success sound, a green bold label and the Wait chain. Any other choice starts
	/// ShowFactoid(2) straight away; then the block for that choice marks it red, marks the right
	/// option green, plays the buzzer and puts the unhappy face beside it. Example: correct "3",
	/// answer "1" shows the factoid after 2 seconds, with Answer1 red and Answer3 green. An answer
	/// outside "1" to "4" still starts the factoid but marks nothing. A correctAnswer outside "1"
	/// to "4" does nothing.
	/// </summary>
	public void RightAnswer(string answer)
	{

			
			if (correctAnswer == "1")
				{
					// The right-answer path: face, sound and green label, then the delayed score
					// and factoid through Wait.
					if (answer == "1")
					{
					face.guiTexture.enabled = true;
						face.guiTexture.texture = happyface;
						face.transform.position = new Vector2(0.02f, facepos1);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
						
					asource.PlayOneShot(success);
					Answer1.material.color = Color.green;
					Answer1.fontStyle = FontStyle.Bold;
					StartCoroutine(Wait(scoredelay));
					}
					else
						StartCoroutine(ShowFactoid(2));
					

					// Only the block for the chosen wrong option runs. The else above has already
					// started the factoid, and no score coroutine is started on this path.
					if (answer == "2")
					{
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.transform.position = new Vector2(0.02f, facepos2);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
						Answer2.material.color = Color.red;
						Answer2.fontStyle = FontStyle.Bold;
						asource.PlayOneShot(buzzer);
						Answer1.material.color = Color.green;
						Answer1.fontStyle = FontStyle.Bold;
						//display that the answer is incorrect
					}
	
					if (answer == "3")
					{
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.transform.position = new Vector2(0.02f, facepos3);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
						Answer3.material.color = Color.red;
						Answer3.fontStyle = FontStyle.Bold;
						asource.PlayOneShot(buzzer);
						Answer1.material.color = Color.green;
						Answer1.fontStyle = FontStyle.Bold;
					}
	
					if (answer == "4")
					{
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.transform.position = new Vector2(0.02f, facepos4);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
						Answer4.material.color = Color.red;
						Answer4.fontStyle = FontStyle.Bold;
						asource.PlayOneShot(buzzer);
						Answer1.material.color = Color.green;
						Answer1.fontStyle = FontStyle.Bold;
					}
					
						
				
	}
	
	else
		if (correctAnswer == "2")
			{
				// Same pattern as the branch for "1", with option 2 as the right one.
				if (answer == "2")
				{
					face.guiTexture.enabled = true;
					face.guiTexture.texture = happyface;
					face.transform.position = new Vector2(0.02f, facepos2);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
					asource.PlayOneShot(success);
					Answer2.material.color = Color.green;
					Answer2.fontStyle = FontStyle.Bold;
					StartCoroutine(Wait(scoredelay));
				}
				else
						StartCoroutine(ShowFactoid(2));

				if (answer == "1")
				{
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.transform.position = new Vector2(0.02f, facepos1);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
					Answer1.material.color = Color.red;
					Answer1.fontStyle = FontStyle.Bold;
					asource.PlayOneShot(buzzer);
					Answer2.material.color = Color.green;
					Answer2.fontStyle = FontStyle.Bold;
					//display that the answer is incorrect
				}

				if (answer == "3")
				{
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.transform.position = new Vector2(0.02f, facepos3);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
					Answer3.material.color = Color.red;
					Answer3.fontStyle = FontStyle.Bold;
					asource.PlayOneShot(buzzer);
					Answer2.material.color = Color.green;
					Answer2.fontStyle = FontStyle.Bold;
				}

				if (answer == "4")
				{
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.transform.position = new Vector2(0.02f, facepos4);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
					Answer4.material.color = Color.red;
					Answer4.fontStyle = FontStyle.Bold;
					asource.PlayOneShot(buzzer);
					Answer2.material.color = Color.green;
					Answer2.fontStyle = FontStyle.Bold;
				}
					
					
			}

	else
		if(correctAnswer == "3")
			{
				// Same pattern, with option 3 as the right one.
				if (answer == "3")
				{
					face.guiTexture.enabled = true;
					face.guiTexture.texture = happyface;
					face.transform.position = new Vector2(0.02f, facepos3);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
					asource.PlayOneShot(success);
					Answer3.material.color = Color.green;
					Answer3.fontStyle = FontStyle.Bold;
					StartCoroutine(Wait(scoredelay));
				}
				else
						StartCoroutine(ShowFactoid(2));

				if (answer == "2")
				{
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.transform.position = new Vector2(0.02f, facepos2);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
					Answer2.material.color = Color.red;
					Answer2.fontStyle = FontStyle.Bold;
					asource.PlayOneShot(buzzer);
					Answer3.material.color = Color.green;
					Answer3.fontStyle = FontStyle.Bold;
				}

				if (answer == "1")
				{
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.transform.position = new Vector2(0.02f, facepos1);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
					Answer1.material.color = Color.red;
					Answer1.fontStyle = FontStyle.Bold;
					asource.PlayOneShot(buzzer);
					Answer3.material.color = Color.green;
					Answer3.fontStyle = FontStyle.Bold;
				}

				if (answer == "4")
				{
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.transform.position = new Vector2(0.02f, facepos4);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
					Answer4.material.color = Color.red;
					Answer4.fontStyle = FontStyle.Bold;
					asource.PlayOneShot(buzzer);
					Answer3.material.color = Color.green;
					Answer3.fontStyle = FontStyle.Bold;
				}
					
						
				
			}

	else
		if (correctAnswer == "4")
			{
				// Same pattern, with option 4 as the right one.
				if (answer == "4")
				{
					face.guiTexture.enabled = true;
					face.guiTexture.texture = happyface;
					face.transform.position = new Vector2(0.02f, facepos4);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
					asource.PlayOneShot(success);
					Answer4.material.color = Color.green;
					Answer4.fontStyle = FontStyle.Bold;
					StartCoroutine(Wait(scoredelay));
				}
				else
						StartCoroutine(ShowFactoid(2));

				if (answer == "2")
				{
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.transform.position = new Vector2(0.02f, facepos2);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
					Answer2.material.color = Color.red;
					Answer2.fontStyle = FontStyle.Bold;
					asource.PlayOneShot(buzzer);
					Answer4.material.color = Color.green;
					Answer4.fontStyle = FontStyle.Bold;
				}

				if (answer == "3")
				{
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.transform.position = new Vector2(0.02f, facepos3);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
					Answer3.material.color = Color.red;
					Answer3.fontStyle = FontStyle.Bold;
					asource.PlayOneShot(buzzer);
					Answer4.material.color = Color.green;
					Answer4.fontStyle = FontStyle.Bold;
				}

				if (answer == "1")
				{
					face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.transform.position = new Vector2(0.02f, facepos1);
						
						Animation newanim = face.GetComponent<Animation>();
						
						newanim.Play("SadFace");
					Answer1.material.color = Color.red;
					Answer1.fontStyle = FontStyle.Bold;
					asource.PlayOneShot(buzzer);
					Answer4.material.color = Color.green;
					Answer4.fontStyle = FontStyle.Bold;
				}
					
						
				
			}
	
	}
	
	
	/// <summary>
	/// Starts Wait2 and ShowFactoid together after the first delay, so both finish at twice
	/// scoredelay. Example: with scoredelay 1.5, the score and the factoid both appear 3 seconds
	/// after a right answer.
	/// </summary>
	IEnumerator Wait (float seconds)
	{
			yield return new WaitForSeconds (seconds);
			
			StartCoroutine(Wait2(scoredelay));
			
			StartCoroutine(ShowFactoid(scoredelay));
			
			
			
			
		
	}
	
	public GameObject questioncount;
	public int Mod4qcount;
	public GameObject overallscore;
	
	
	/// <summary>
	/// Runs only on a right answer, through Wait. It updates the score, sets its text and starts
	/// the butterfly.
	/// </summary>
	IEnumerator Wait2 (float seconds)
	{
		
		
			yield return new WaitForSeconds (seconds);
			
			// Assigns 10 to TotalPoints and then shows AvailablePoints as text; how the two relate
			// is decided inside Score.
			myscore.TotalPoints = 10;
			
			// Looks the score label up by name instead of using the GUIScore field.
			GameObject guiscore = GameObject.Find("GUIScore");
		guiscore.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
		
		// A non-negative score is shown in white; a negative one keeps whatever colour the label
		// already has.
		if(myscore.AvailablePoints >= 0)
		{
		guiscore.GetComponent<GUIText>().color = Color.white;
		}
		
		// Turns on the flap component of the butterfly, which stays off until a right answer.
		guibutterfly.GetComponent<flap>().enabled = true;
		
		
		myscore.CorrectQuestions = 1;
		
		
		
	}
	
	
	
	public GameObject guibutterfly;
	
	/// <summary>
	/// Runs after both right and wrong answers, after 2 seconds for a wrong one and after twice
	/// scoredelay for a right one. It reveals the factoid and counts the question.
	/// </summary>
	IEnumerator ShowFactoid (float seconds)
	{
		
		
		yield return new WaitForSeconds (seconds);
			
			moreInfo.guiText.enabled = true;
		Frame.guiTexture.enabled = true;

		// With "0" the picture box stays hidden. Any other value shows the box; a value that is
		// not "1" or "2" leaves its texture unchanged.
		if (Picture != "0"){
		if (Picture == "1")
			{PictureBox.guiTexture.texture = Pic1;}
		if (Picture == "2")
			{PictureBox.guiTexture.texture = Pic2;}
		PictureBox.guiTexture.enabled = true;
		
		}
		
		// Shows the back button only now, so the factoid is visible before the player can move on.
		next.GetComponent<GUITexture>().enabled = true;
		
		
		
		myscore.AnsweredQuestions = 1;
		
			// Adds one per call, saves the total under "Mod4QCount" and shows it; for example, 3
			// is shown as "3 of 10 questions answered in this module".
			Mod4qcount ++;
			
			PlayerPrefs.SetInt("Mod4QCount", Mod4qcount);
			questioncount.GetComponent<GUIText>().text = Mod4qcount.ToString() + " of 10 questions answered in this module";
		
	}

	/// <summary>
	/// References to the cancel and answer scripts; GoToNextQuestion writes the module and object
	/// into them before each question.
	/// </summary>
	public CancelQuestion cancelquestion;
	public Answer1 answer1;
	public Answer2 answer2;
	public Answer3 answer3;
	public Answer4 answer4;
}	
