/*
 * Closes the question screen when this GUI button is clicked and hands control back to the
 * first-person player. Start finds its scene objects by name, so each of them must exist before
 * the first click. OnMouseDown then restores the camera and controls, clears the module flags,
 * resets the answer styling and overlays, and fades the music up through the Music coroutine.
 */
using UnityEngine;
using System.Collections;

public class QuestionDone : MonoBehaviour {

	public GameObject face,GUIScore,GUIPercentage,music,guibutterfly,cancelquestion;
	public float musicFadeTime;
	public Texture2D hover, basic, magnifierTexture;
	public GUITexture magnifier;
	
	private GameObject go;
	
	/// <summary>
	/// Score keeps its counts in static fields, so this new instance reads the same totals as every
	/// other Score.
	/// </summary>
	private Score myscore = new Score();
	
	GameObject qandaCamera, Player, cam, Answer1, Answer2, Answer3, Answer4, moreInfo, Picture, Frame;
	
	GUIText Answer1fontstuff, Answer2fontstuff, Answer3fontstuff, Answer4fontstuff;
	
	void Start()
	{
		qandaCamera = GameObject.Find("QandACamera");
		Player = GameObject.Find ("FirstPersonController");
		cam = GameObject.Find ("MainCamera");
		
		Answer1 = GameObject.Find("GUIAnswer1");
		Answer2 = GameObject.Find("GUIAnswer2");
		Answer3 = GameObject.Find("GUIAnswer3");
		Answer4 = GameObject.Find("GUIAnswer4");
		
		moreInfo = GameObject.Find("GUIExplain");
		
		Picture = GameObject.Find("GUIPicture");
		Frame = GameObject.Find("GUIBox");
		
		Answer1fontstuff = Answer1.GetComponent<GUIText>();
		Answer2fontstuff = Answer2.GetComponent<GUIText>();
		Answer3fontstuff = Answer3.GetComponent<GUIText>();
		Answer4fontstuff = Answer4.GetComponent<GUIText>();
		
		// go holds the finish panel while it is on screen; null means none is shown.
		go = null;
	}
	
	void OnMouseDown() 
	{
		
		// With 40 answered, the first click only spawns the finish panel and stops, so the
		// question view stays open; the next click takes the branch below, destroys the panel and
		// goes on to close.
		if (myscore.AnsweredQuestions == 40 && go == null)
		{
			 go = Instantiate(Resources.Load("GUIFinishGame")) as GameObject;
			 return;
		}
		
		else if (go != null)
		{
			Destroy(go);
		}
		
		qandaCamera.GetComponent<Camera>().enabled = false;
		Player.GetComponent<MouseLook>().enabled = true;
			Player.GetComponent<CharacterMotor>().enabled = true;
			cam.GetComponent<MouseLook>().enabled = true;
			
			// The flags of all four modules are cleared, whichever module opened the question.
			Mod1QandAScript.inzoneMod1 = false;; 
		Mod2QandAScript.inzoneMod2 = false;
		Mod3QandAScript.inzoneMod3 = false;; 
		Mod4QandAScript.inzoneMod4 = false;
		
		Mod1QandAScript.doingquestionMod1 = false; 
		Mod2QandAScript.doingquestionMod2 = false;
		Mod3QandAScript.doingquestionMod3 = false; 
		Mod4QandAScript.doingquestionMod4 = false;
		
		guiTexture.enabled = false;
		
		magnifier.guiTexture.enabled = true;
		magnifier.guiTexture.texture = magnifierTexture;
		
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
		
		// Passing true also gathers inactive children, so the whole score and percentage
		// hierarchies move to layer 0.
		Transform[] scorecomponent = GUIScore.GetComponentsInChildren<Transform>(true);
		 
        foreach (Transform t in scorecomponent) 
        {
            t.gameObject.layer = 0;
        }
		
		Transform[] percentagecomponent = GUIPercentage.GetComponentsInChildren<Transform>(true);
		 
        foreach (Transform t in percentagecomponent) 
        {
            t.gameObject.layer = 0;
        }
		
		Picture.GetComponent<GUITexture>().enabled = false;
			Frame.GetComponent<GUITexture>().enabled = false;
			
				StartCoroutine(Music(musicFadeTime, Fade.In));
				
				cancelquestion.SetActive(true);
	
	}
	
	private enum Fade {In, Out}
	
	IEnumerator Music(float timer, Fade fadeType)
	{
		float start = fadeType == Fade.In ? 0.2f : 0.7f; 
    	float end = fadeType == Fade.In ? 0.7f : 0.2f;
    	float i = 0f; 
    	// i grows by deltaTime/timer each frame: with timer 2 at 60 fps that is about 0.0083 per
    	// frame, or about 120 frames; Lerp clamps i, so the last frame lands on end.
    	float step = 1f / timer;    

		while (i <= 1f) 
    	{
        	i += step * Time.deltaTime;
        	music.audio.volume = Mathf.Lerp(start, end, i);
        	yield return null;
   		}  
	}
	
	private void OnMouseOver()
	{
		guiTexture.texture = hover;
	}
	
	private void OnMouseExit()
	{
		guiTexture.texture = basic;
	}

}
