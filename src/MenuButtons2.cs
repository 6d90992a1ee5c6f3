/*
 * Draws the main menu with immediate-mode GUI inside a group placed by Start, and menuPage
 * switches between a main page and an instructions page. The Play button appears only once island
 * can be loaded; until then, a box shows the loading progress. Play starts the coroutine that
 * beeps, fades out the looping menu music and loads island.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof (AudioSource))]

public class MenuButtons2 : MonoBehaviour 
{	
	public AudioClip beep;
	public GUISkin menuSkin;
	public Rect menuArea;
	public Rect playButton;
	public Rect instructionsButton;
	public Rect quitButton;
	private Rect menuAreaNormalized;
	private string menuPage = "main";
	public Rect instructions;
	public float musicFadeTime;
	public AudioClip menuMusic;
	public GUITexture Inst;
	
	void OnGUI()
	{
		
		GUI.skin = menuSkin;
		// The button rects below are relative to this group's corner.
		GUI.BeginGroup(menuAreaNormalized);
		
		if(menuPage == "main")
		{	
			
			if(Application.CanStreamedLevelBeLoaded("island"))				//check if the scene is loaded
			{
				if( GUI.Button(new Rect(playButton), "Play"))				//if loaded, start the game
				{
					StartCoroutine(ButtonAction("island", musicFadeTime, Fade.Out));
				}
			}
			else											//if not loaded, show the loading %
			{
				float progress = (Application.GetStreamProgressForLevel(1))*100;
				float percent = Mathf.RoundToInt (progress);
				GUI.Box(new Rect(playButton), "Loading..." + percent.ToString() + "% loaded");
			}
			
			if( GUI.Button(new Rect(instructionsButton), "Instructions"))
			{
				menuPage = "instructions";
				audio.PlayOneShot(beep);
			}

			if(Application.platform != RuntimePlatform.OSXWebPlayer && Application.platform != RuntimePlatform.WindowsWebPlayer)		//this option is not displayed for web player builds
			{
				if( GUI.Button(new Rect(quitButton), "Quit"))
				{
					audio.PlayOneShot(beep);
					Application.Quit();
				}
			}
		}
		else if(menuPage == "instructions")
		{
			// This is set on every GUI pass while the page is active, and the Back button reuses
			// the quitButton rect.
			Inst.enabled = true;
			if( GUI.Button(new Rect(quitButton), "Back"))
			{	
				Inst.enabled = false;
				audio.PlayOneShot(beep);
				menuPage = "main";
			}
		}
		
		GUI.EndGroup();
	}
	
	enum Fade {In, Out};
	
	IEnumerator ButtonAction(string levelName, float timer, Fade fadeType)			//fade out music on start game
	{	
		
		// The beep plays here rather than at the click, and then the volume fades from 1 to 0 over
		// musicFadeTime seconds.
		audio.PlayOneShot(beep);
		float start = fadeType == Fade.In ? 0.0f : 1.0f;
		float end = fadeType == Fade.In ? 1.0f : 0.0f;
		float i= 0.0f;
		float step = 1.0f/timer;
		
		while(i <= 1.0f)
		{
			i += step * Time.deltaTime;
			audio.volume = Mathf.Lerp(start, end, i);
			yield return null;
		}
		if(levelName == "island")
		{
			Application.LoadLevel(levelName);
		}
	}
	void Start()
	{
		Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, false);

		// menuArea x and y are screen fractions, while its width and height are pixels: x of 0.4
		// on a 1000-pixel-wide screen puts the group at 400. It is computed once, so a later
		// resize does not move it.
		menuAreaNormalized = new Rect(menuArea.x*Screen.width, menuArea.y*Screen.height, menuArea.width, menuArea.height);
		
		audio.clip = menuMusic;
		audio.loop = true;
		audio.Play();

	}
}
