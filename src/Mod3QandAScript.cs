using UnityEngine;
using System.Collections;
using System.IO;

[RequireComponent(typeof(AudioSource))]

public class Mod3QandAScript : MonoBehaviour
{
	// The whichobject is determined from the on trigger events that take place in a particular zone.
	// The gameDirector always searches the folder for the right quesiton and answer.
	public string WhichObject;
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
	
	StringReader reader;
	
	//This is the GUIText question count variable. It is linked to the count of the games questions.

	public GameObject GUIScore;
	int questionCounter;
	
	//All GUI of the GUI plane where the question and answers will appear.
	public GUIText Question;
	public GUIText Answer1;
	public GUIText Answer2;
	public GUIText Answer3;
	public GUIText Answer4;
	public GUIText moreInfo;
	string correctAnswer;
	string Picture;
	public GUITexture PictureBox;
	public GUITexture Frame;
	public Texture2D Pic1;
	public Texture2D Pic2;
	private string[] words;
	public static bool doingquestionMod3 = false;
	public GUITexture check;
	GameObject face;
	public Texture2D unhappyface;
	public Texture2D happyface;
	GameObject magnifier;
	public Texture2D questionmarkTexture;
	public Texture2D magnifierTexture;
	GameObject next;
	string[] alltext= new string[10];// we use this [10] to shorten the list or flavors
	Score myscore = new Score(); 
	 
	GameObject HintCamera;
	GameObject journalCamera;
	GameObject qandaCamera;
	GameObject QandAGUI;
	Camera QandAcamera;
	Camera menuCamera;
	GameObject cam;
	MouseLook camMain;
	GameObject Player;
	CharacterMotor motor;
	MouseLook look;
	Animation GUIanimation;
	// The directors will be set in here.
	public bool clotheslineDone = false;
	public bool mandrakeDone = false;
	public bool grainDone = false;
	public bool arrowDone = false;
	public bool potparselyDone = false;
	public bool garlicDone = false;
	public bool fireDone = false;
	public bool onionsDone = false;
	public bool carrotsDone = false;
	public bool oatmealDone = false;
	
	public static bool inzoneMod3 = false; 
	
	//Some Sounds
	public AudioClip success;
	public AudioClip buzzer;

	
	public float scoredelay;
	public float musicFadeTime;
	public GameObject music;
	
	public GameObject questioncount;
	public int Mod3qcount;
	
	public GameObject overallscore;
	//code that takes away the GUI butterfly after 10 questions are asnwered
	
	public GameObject guibutterfly; 
	public CancelQuestion cancelquestion;
	public Answer1 answer1;
	public Answer2 answer2;
	public Answer3 answer3;
	public Answer4 answer4;
	public float facepos1;
	public float facepos2;
	public float facepos3;
	public float facepos4;
	

void Start ()
{
		
		//This is where I load all of the GUIQuestion lines from the txt file
		TextAsset textFile = (TextAsset)Resources.Load("PlantQuestionsMod3.1", typeof (TextAsset));
        reader = new StringReader(textFile.text);//here we load the data to the string.
		//Below we tell the game to go to the line we are describing.
int i = 0;
string line;
// alltext holds exactly 10 slots. An 11th line in the file throws IndexOutOfRangeException here,
// and a file with fewer lines leaves null slots that make the Split calls below throw.
while ((line = reader.ReadLine()) != null)
{
   alltext[i] = line;
   i++;
}

	reader.Close();
	
	// All feedback pieces start hidden and are only switched on by RightAnswer and ShowFactoid.
	check.guiTexture.enabled = false;
	magnifier = GameObject.Find("GUIMagnifier");
	face = GameObject.Find("GUIFace");
	face.guiTexture.enabled = false;
		
	next = GameObject.Find("GUIBack");
	next.GetComponent<GUITexture>().enabled = false;
		
		//Set up the game objects and cameras so that I can disable and enable them later on.
		qandaCamera = GameObject.Find ("QandACamera");
		QandAcamera = qandaCamera.GetComponent<Camera>();
		
		menuCamera = GameObject.Find ("MenuCamera").GetComponent<Camera>();
		QandAGUI = GameObject.Find ("GUIQuestionStuff");
		GUIanimation = QandAGUI.GetComponent<Animation>();
		
		cam = GameObject.Find ("MainCamera");
		camMain = cam.GetComponent<MouseLook>();
		
		Player = GameObject.Find ("FirstPersonController");
		motor = Player.GetComponent<CharacterMotor>();
		look = Player.GetComponent<MouseLook>();

		//Hint Camera
		HintCamera = GameObject.Find ("HintsCamera");
		journalCamera = GameObject.Find ("JournalCamera");
		
	//This part below is where I bring in the text from a file this is a very useful technique.
words = alltext[0].Split('*');
// The hints do not follow file order. Hint1 takes line 0, Hint2 line 2, Hint3 line 1, Hint4 line
// 5, Hint5 line 4, Hint6 line 3, and Hint7 to Hint10 take lines 6 to 9. This matches the line
// chosen for each object in GoToNextQuestion, so reordering the file means editing both places.
Hint1.GetComponent<tk2dTextMesh> ().text = words[7];
words = alltext[2].Split('*');
Hint2.GetComponent<tk2dTextMesh> ().text = words[7];

words = alltext[1].Split('*');
Hint3.GetComponent<tk2dTextMesh> ().text = words[7];
words = alltext[5].Split('*');
Hint4.GetComponent<tk2dTextMesh> ().text = words[7];

words =alltext[4].Split('*');
Hint5.GetComponent<tk2dTextMesh> ().text = words[7];
words = alltext[3].Split('*');
Hint6.GetComponent<tk2dTextMesh> ().text = words[7];	

words =alltext[6].Split('*');
Hint7.GetComponent<tk2dTextMesh> ().text = words[7];
words =alltext[7].Split('*');
Hint8.GetComponent<tk2dTextMesh> ().text = words[7];

words =alltext[8].Split('*');
Hint9.GetComponent<tk2dTextMesh> ().text = words[7];
words =alltext[9].Split('*');
Hint10.GetComponent<tk2dTextMesh> ().text = words[7];

		
		//Picture Frame GUIs
		//A white frame and a nonexistant picture to begin with.
		moreInfo.guiText.enabled = false;
		PictureBox.guiTexture.enabled = false;
		Frame.guiTexture.enabled = false;		
		
}

void Update () {
		
		
	
	// Right here I check to see that we are in g certain zone in the scene
	//then we check for a left click. When both are true we play the game.
	
	//This is where we check to see if the zones are inside, a left click and there is no other game playing.
		if (inzoneMod3 == true & !doingquestionMod3 && Input.GetButtonDown("Fire1") & !journalCamera.GetComponent<Camera>().enabled)
		{ 
		//A check to make sure we are not in journal mode	
			
		QandAcamera.enabled = true;
		// Player movement and both mouse-look scripts are turned off so the view stays still while
		// the question panel is up.
		GUIanimation.Play("GUIAppear");
		look.enabled = false;
		motor.enabled = false;
		camMain.enabled = false;
		magnifier.guiTexture.enabled = false;
			
			// GoToNextQuestion must run before doingquestionMod3 is set, because it fills the
			// answer texts and correctAnswer that RightAnswer reads.
			GoToNextQuestion();
			doingquestionMod3 = true;
			StartCoroutine(Music(musicFadeTime, Fade.Out));
			
			//Turn off the scoring if not needed !
			foreach (Transform tr in GUIScore.GetComponentsInChildren<Transform>(true))
			{
				// Every child of the score and count displays is moved to layer 8, including
				// inactive ones, because of the true argument. Which cameras draw that layer is
				// decided in the scene.
				tr.gameObject.layer = 8;
			}
			foreach (Transform tr in questioncount.GetComponentsInChildren<Transform>(true))
			{
				tr.gameObject.layer = 8;
			}
		}
	
		
	}
	
	/// <summary>
	/// This fades the music volume between 0.2 and 0.7. For example, with timer 2 a fade out covers
	/// 0.7 down to 0.2 in about two seconds of frames. timer must be above zero: a timer of 0 makes
	/// step infinite and jumps straight to the end value.
	/// </summary>
	IEnumerator Music(float timer, Fade fadeType) // Coroutine, run a sequence of code over several frames
    {
        float start = (fadeType == Fade.In) ? 0.2f : 0.7f; //Ternary if statement. If fadeType is In, then start = 0.2 : else, start = 0.7
        float end = (fadeType == Fade.In) ? 0.7f : 0.2f; //Same as before. If fadeType = In, then end = 0.7 : else, end = 0.2

        float i = 0f; //Amount of time that has passed in the lerp from start to finish

        float step = 1f / timer; //Multiply this by Time.deltaTime to make lerping smooth

        // i can end a little above 1 on the last frame. Mathf.Lerp clamps its t argument, so the
        // volume never passes the end value.
        while (i <= 1)
        {
            i += step * Time.deltaTime; //Time.deltaTime will make the script run every frame
            music.audio.volume = Mathf.Lerp(start, end, i); //Lerp from start to end over 'x' amount of seconds
            yield return null; //This means that this will run every frame
        }
    }		
	
	
/// <summary>
/// This selects the record for WhichObject, points the cancel and answer buttons at this module and
/// object, and fills the panel. If WhichObject matches none of the names, words keeps its last
/// value, which after Start is the split of line 9.
/// </summary>
void GoToNextQuestion ()
	{
	
	//Next we check to see what is the WhichObject tag and pull the right text out of the file.
	
		cancelquestion.WhichMod = "Mod3";
		
		answer1.WhichMod = "Mod3";
		
	    answer2.WhichMod = "Mod3";
	
		answer3.WhichMod = "Mod3";
		
		answer4.WhichMod = "Mod3";
		
		
		// The object names are compared case-sensitively and each maps to one file line. The
		// lowercase names passed to the buttons are separate keys and do not always match the tag,
		// for example BatTreeCollider maps to garlic and Potparsely maps to parsely.
		if (WhichObject == "ClothesLine")
		{
		words = alltext[0].Split('*');
		//In here we check to see if the button is disabled and set the button accordingly
		
		PlayerPrefs.SetString("Mod3Clothesline", "Mod3Clothesline");
		// The PlayerPrefs key is stored and then read straight back, so pref always equals the key
		// written on the line above.
		cancelquestion.pref = PlayerPrefs.GetString("Mod3Clothesline");
		cancelquestion.WhichObject = "clothesline";	
		answer1.WhichObject = "clothesline";
	    answer2.WhichObject = "clothesline";
		answer3.WhichObject = "clothesline";
		answer4.WhichObject = "clothesline";
		
		}
		if (WhichObject == "Mandrake")
		{
		words = alltext[1].Split('*');
		
		PlayerPrefs.SetString("Mod3Mandrake", "Mod3Mandrake");
		cancelquestion.pref = PlayerPrefs.GetString("Mod3Mandrake");
		cancelquestion.WhichObject = "mandrake";
		answer1.WhichObject = "mandrake";
	    answer2.WhichObject = "mandrake";
		answer3.WhichObject = "mandrake";
		answer4.WhichObject = "mandrake";
		
		}
		if (WhichObject == "Grain")
		{
		words = alltext[2].Split('*');
		
		PlayerPrefs.SetString("Mod3Grain", "Mod3Grain");
		cancelquestion.pref = PlayerPrefs.GetString("Mod3Grain");
		cancelquestion.WhichObject = "grain";
		answer1.WhichObject = "grain";
	    answer2.WhichObject = "grain";
		answer3.WhichObject = "grain";
		answer4.WhichObject = "grain";
		
		}
		
		if (WhichObject == "Arrowroot")
		{
		words = alltext[4].Split('*');
		
		PlayerPrefs.SetString("Mod3Arrowroot", "Mod3Arrowroot");
		cancelquestion.pref = PlayerPrefs.GetString("Mod3Arrowroot");
		cancelquestion.WhichObject = "arrowroot";
		answer1.WhichObject = "arrowroot";
	    answer2.WhichObject = "arrowroot";
		answer3.WhichObject = "arrowroot";
		answer4.WhichObject = "arrowroot";
		
		}
		
		if (WhichObject == "Potparsely")
		{
		words = alltext[3].Split('*');
		
		PlayerPrefs.SetString("Mod3Parsely", "Mod3Parsely");
		cancelquestion.pref = PlayerPrefs.GetString("Mod3Parsely");
		cancelquestion.WhichObject = "parsely";
		answer1.WhichObject = "parsely";
	    answer2.WhichObject = "parsely";
		answer3.WhichObject = "parsely";
		answer4.WhichObject = "parsely";
		
		}
		
		if (WhichObject == "BatTreeCollider")
		{
		words = alltext[9].Split('*');
		
		PlayerPrefs.SetString("Mod3Garlic", "Mod3Garlic");
		cancelquestion.pref = PlayerPrefs.GetString("Mod3Garlic");
		cancelquestion.WhichObject = "garlic";
		answer1.WhichObject = "garlic";
	    answer2.WhichObject = "garlic";
		answer3.WhichObject = "garlic";
		answer4.WhichObject = "garlic";
		
		}
		
		if (WhichObject == "Campfire")
		{
		words = alltext[5].Split('*');
		
		PlayerPrefs.SetString("Mod3Fire", "Mod3Fire");
		cancelquestion.pref = PlayerPrefs.GetString("Mod3Fire");
		cancelquestion.WhichObject = "fire";
		answer1.WhichObject = "fire";
	    answer2.WhichObject = "fire";
		answer3.WhichObject = "fire";
		answer4.WhichObject = "fire";
		
		}
		
		if (WhichObject == "Onions")
		{
		words = alltext[7].Split('*');
		
		PlayerPrefs.SetString("Mod3Onions", "Mod3Onions");
		cancelquestion.pref = PlayerPrefs.GetString("Mod3Onions");
		cancelquestion.WhichObject = "onions";
		answer1.WhichObject = "onions";
	    answer2.WhichObject = "onions";
		answer3.WhichObject = "onions";
		answer4.WhichObject = "onions";
		
		}
		
		if (WhichObject == "Carrots")
		{
		words = alltext[8].Split('*');
		
		PlayerPrefs.SetString("Mod3Carrots", "Mod3Carrots");
		cancelquestion.pref = PlayerPrefs.GetString("Mod3Carrots");
		cancelquestion.WhichObject = "carrots";
		answer1.WhichObject = "carrots";
	    answer2.WhichObject = "carrots";
		answer3.WhichObject = "carrots";
		answer4.WhichObject = "carrots";
		
		}
		
		if (WhichObject == "Oatmeal")
		{
		words = alltext[6].Split('*');
		
		PlayerPrefs.SetString("Mod3Oatmeal", "Mod3Oatmeal");
		cancelquestion.pref = PlayerPrefs.GetString("Mod3Oatmeal");
		cancelquestion.WhichObject = "oatmeal";
		answer1.WhichObject = "oatmeal";
	    answer2.WhichObject = "oatmeal";
		answer3.WhichObject = "oatmeal";
		answer4.WhichObject = "oatmeal";
		
		}

		// Here we set the right value on the GUI text items.
		correctAnswer = words[1];
		Question.text = words[2];
		Answer1.text = words[3];
		Answer2.text = words[4];
		Answer3.text = words[5];
		Answer4.text = words[6];
		
		//Here is where the moreInfo is set from the file
		string factoid = words[8];
		// The token NEWLINE in the file becomes a real line break. For example, "Bitter
		// rootNEWLINEUsed dried" shows as two lines under the FACTOID heading.
		factoid = factoid.Replace("NEWLINE", "\n");
		moreInfo.text = "FACTOID: \n" + factoid;
		// The picture code is kept for ShowFactoid: "0" means no picture, "1" means Pic1 and "2"
		// means Pic2.
		Picture = words[9];
	}
	
	// Right here we check to see which of the answer labels was clicked and 
	// Change its color for a little while so we know if it was rigth or wrong.
public void RightAnswer(string answer)
	{
	
		//Correct is answer 1
				if (correctAnswer == "1")
				{		
					if (answer == "1")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = happyface;
						// x is fixed at .02 in viewport units, and facepos1 to facepos4 set the
						// height level with each answer label. The happy and unhappy faces both
						// play the clip named "SadFace", and only the texture differs.
						face.guiTexture.transform.position = new Vector2(.02f, facepos1);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						//and also play different sounds accordingly! The "success and the buzzer sounds"
						audio.PlayOneShot(success);
						Answer1.material.color = Color.green;
						Answer1.fontStyle = FontStyle.Bold;
			
		
						//This is where we execute the wait coroutine that will stop everything for a little bit.
						StartCoroutine(Wait(scoredelay));
					
					}
				
					else
					// Here is where the FACTOID is displayed in case the user answers incorrectly.
					StartCoroutine(ShowFactoid(2));
					
					if (answer == "2")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos2);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						Answer2.material.color = Color.red;
						Answer2.fontStyle = FontStyle.Bold;
						audio.PlayOneShot(buzzer);
						
			 			//and also play different sounds accordingly! The "success and the buzzer sounds"
						Answer1.material.color = Color.green;
						Answer1.fontStyle = FontStyle.Bold;	
						
					}
				
					if (answer == "3")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos3);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						Answer3.material.color = Color.red;
						Answer3.fontStyle = FontStyle.Bold;
						audio.PlayOneShot(buzzer);
						
			 			//and also play different sounds accordingly! The "success and the buzzer sounds"
						Answer1.material.color = Color.green;
						Answer1.fontStyle = FontStyle.Bold;		
					}
				
					if (answer == "4")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos4);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						Answer4.material.color = Color.red;
						Answer4.fontStyle = FontStyle.Bold;
						audio.PlayOneShot(buzzer);
						
			 			//and also play different sounds accordingly! The "success and the buzzer sounds"
						Answer1.material.color = Color.green;
						Answer1.fontStyle = FontStyle.Bold;
					}
				}
				
				//Correct is answer 2
				if (correctAnswer == "2")
				{
					if (answer == "2")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = happyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos2);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						//and also play different sounds accordingly! The "success and the buzzer sounds"
						audio.PlayOneShot(success);
						Answer2.material.color = Color.green;
						Answer2.fontStyle = FontStyle.Bold;
			
		
						//This is where we execute the wait coroutine that will stop everything for a little bit.
						StartCoroutine(Wait(scoredelay));
					
					}
				
					else
					// Here is where the FACTOID is displayed in case the user answers incorrectly.
					StartCoroutine(ShowFactoid(2));
					
					if (answer == "1")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos1);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						Answer1.material.color = Color.red;
						Answer1.fontStyle = FontStyle.Bold;
						audio.PlayOneShot(buzzer);
						
			 			//and also play different sounds accordingly! The "success and the buzzer sounds"
						Answer2.material.color = Color.green;
						Answer2.fontStyle = FontStyle.Bold;	
					}
				
					if (answer == "3")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos3);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						Answer3.material.color = Color.red;
						Answer3.fontStyle = FontStyle.Bold;
						audio.PlayOneShot(buzzer);
						
			 			//and also play different sounds accordingly! The "success and the buzzer sounds"
						Answer2.material.color = Color.green;
						Answer2.fontStyle = FontStyle.Bold;	
					}
				
					if (answer == "4")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos4);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						Answer4.material.color = Color.red;
						Answer4.fontStyle = FontStyle.Bold;
						audio.PlayOneShot(buzzer);
						
			 			//and also play different sounds accordingly! The "success and the buzzer sounds"
						Answer2.material.color = Color.green;
						Answer2.fontStyle = FontStyle.Bold;
					}
				}
				
				//Correct answer is 3
				if (correctAnswer == "3")
				{
					if (answer == "3")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = happyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos3);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						//and also play different sounds accordingly! The "success and the buzzer sounds"
						audio.PlayOneShot(success);
						Answer3.material.color = Color.green;
						Answer3.fontStyle = FontStyle.Bold;
			
		
						//This is where we execute the wait coroutine that will stop everything for a little bit.
						StartCoroutine(Wait(scoredelay));
					
					}
				
					else
					// Here is where the FACTOID is displayed in case the user answers incorrectly.
					StartCoroutine(ShowFactoid(2));
					
					if (answer == "2")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos2);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						Answer2.material.color = Color.red;
						Answer2.fontStyle = FontStyle.Bold;
						audio.PlayOneShot(buzzer);
						
			 			//and also play different sounds accordingly! The "success and the buzzer sounds"
						Answer3.material.color = Color.green;
						Answer3.fontStyle = FontStyle.Bold;		
					}
				
					if (answer == "1")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos1);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						Answer1.material.color = Color.red;
						Answer1.fontStyle = FontStyle.Bold;
						audio.PlayOneShot(buzzer);
						
			 			//and also play different sounds accordingly! The "success and the buzzer sounds"
						Answer3.material.color = Color.green;
						Answer3.fontStyle = FontStyle.Bold;	
					}
				
					if (answer == "4")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos4);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						Answer4.material.color = Color.red;
						Answer4.fontStyle = FontStyle.Bold;
						audio.PlayOneShot(buzzer);
						
			 			//and also play different sounds accordingly! The "success and the buzzer sounds"
						Answer3.material.color = Color.green;
						Answer3.fontStyle = FontStyle.Bold;
					}
				}
				
				//Correct answer is 4
				if (correctAnswer == "4")
				{
					if (answer == "4")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = happyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos4);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						//and also play different sounds accordingly! The "success and the buzzer sounds"
						audio.PlayOneShot(success);
						Answer4.material.color = Color.green;
						Answer4.fontStyle = FontStyle.Bold;
			
		
						//This is where we execute the wait coroutine that will stop everything for a little bit.
						StartCoroutine(Wait(scoredelay));
					
					}
				
					else
					// Here is where the FACTOID is displayed in case the user answers incorrectly.
					StartCoroutine(ShowFactoid(2));
					
					if (answer == "2")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos2);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						Answer2.material.color = Color.red;
						Answer2.fontStyle = FontStyle.Bold;
						audio.PlayOneShot(buzzer);
						
			 			//and also play different sounds accordingly! The "success and the buzzer sounds"
						Answer4.material.color = Color.green;
						Answer4.fontStyle = FontStyle.Bold;		
					}
				
					if (answer == "3")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos3);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						Answer3.material.color = Color.red;
						Answer3.fontStyle = FontStyle.Bold;
						audio.PlayOneShot(buzzer);
						
			 			//and also play different sounds accordingly! The "success and the buzzer sounds"
						Answer4.material.color = Color.green;
						Answer4.fontStyle = FontStyle.Bold;		
					}
				
					if (answer == "1")
					{
						//This is where I reference the happy face and play the animation
						//The animation is in the asset folder.
						face.guiTexture.enabled = true;
						face.guiTexture.texture = unhappyface;
						face.guiTexture.transform.position = new Vector2(.02f, facepos1);
						Animation anim = face.GetComponent<Animation>();
						anim.Play("SadFace");
						
						//This is where I check to see if the user has answered correctly and change the color depending on if the user was correct 
						Answer1.material.color = Color.red;
						Answer1.fontStyle = FontStyle.Bold;
						audio.PlayOneShot(buzzer);
						
			 			//and also play different sounds accordingly! The "success and the buzzer sounds"
						Answer4.material.color = Color.green;
						Answer4.fontStyle = FontStyle.Bold;		
					}
				}
	}
	
 IEnumerator Wait(float seconds) //Sends Function to pool for 'x' amount of seconds
 {
	// Wait2 and ShowFactoid start together after this delay, so their own delays run in parallel
	// rather than one after the other.
	yield return new WaitForSeconds (seconds);
	StartCoroutine(Wait2(scoredelay));
	StartCoroutine(ShowFactoid(scoredelay));
 }
 
 IEnumerator Wait2(float seconds) //Sends Function to pool for 'x' amount of seconds
 {
	yield return new WaitForSeconds (seconds);
	
	//Score
	myscore.TotalPoints = 10;
	// The display is looked up by the name "GUIScore" on each call. An object with that name must
	// exist, or the next line throws.
	GameObject guiscore = GameObject.Find("GUIScore");
	guiscore.GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();
	
	// The text turns white only when the available points are zero or more. Otherwise it keeps
	// whatever colour it already had.
	if (myscore.AvailablePoints >= 0)
	{
	guiscore.GetComponent<GUIText>().color = Color.white;
	}
	
	//There is a falshing code that stops playing when you finish 10 questions 
	guibutterfly.GetComponent<flap>().enabled =true;
	myscore.CorrectQuestions = 1;
 }
 		
 	IEnumerator ShowFactoid(float seconds) //Sends Function to pool for 'x' amount of seconds
 {
	// This runs on both the correct and the wrong path, so the answered count goes up once per
	// answered question.
	yield return new WaitForSeconds (seconds);
	moreInfo.guiText.enabled = true;
	Frame.guiTexture.enabled = true;
		
	// A picture code other than "0", "1" or "2" still turns PictureBox on, showing whatever
	// texture it last held.
	if (Picture != "0")
	{
		if (Picture == "1")
		PictureBox.guiTexture.texture = Pic1;
		if (Picture == "2")
		PictureBox.guiTexture.texture = Pic2;
		
				
		PictureBox.guiTexture.enabled = true;
	}
		
	// The GUIBack button appears only after the factoid, so the player sees the fact before moving
	// on.
	next.GetComponent<GUITexture>().enabled = true;
	
	//This keeps what question is being displayed or n out of 10 info
	Mod3qcount = Mod3qcount +1;
	myscore.AnsweredQuestions = 1;
	PlayerPrefs.SetInt("Mod3QCount", Mod3qcount);
	questioncount.GetComponent<GUIText>().text = Mod3qcount.ToString() + " of 10 questions answered in this module";
 }

	enum Fade
	{
		In,
		Out
	}
}
