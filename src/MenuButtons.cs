/*
 * Drives one main-menu GUITexture button, whose role is chosen by the quitButton,
 * instructionsButton and playButton flags. Hover textures depend on whether the Inst overlay is
 * showing or the island level is still streaming. A click beeps, then quits, toggles Inst, or
 * fades the music out and loads island. Start begins looping the menu music, and Update polls
 * streaming until island can load, then sets done so the check stops.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof (AudioSource))]

public class MenuButtons : MonoBehaviour			//used for buttons on the main menu
{
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	public Texture2D backTexture;
	public Texture2D backRollOverTexture;
	public Texture2D downloadingTexture;
	public AudioClip beep;
	public bool quitButton;
	public bool instructionsButton;
	public bool playButton;
	private bool downloading;
	public GUITexture Inst;
	private bool InstructionActive;
	public AudioClip menuMusic;
	public float musicFadeTime;
	public GUITexture Quit;
	public GUITexture Play;
	public GUIText downloadingText;
	private bool done;
	
	void OnMouseEnter()
	{
		if(instructionsButton)
		{
			// While Inst is visible, the instructions button shows the back textures, so it reads
			// as the way to close the overlay.
			if(!Inst.enabled)
			{
				guiTexture.texture = rollOverTexture;
			}
			else if (Inst.enabled)
			{
				guiTexture.texture = backRollOverTexture;
			}
		}
		
		else if(playButton)
		{
			// While downloading, the play button keeps the downloading texture on both hover and
			// exit.
			if(downloading)
			{
				guiTexture.texture = downloadingTexture;
			}
			
			else
			{
				guiTexture.texture = rollOverTexture;
			}
		}
		
		else
		{
			guiTexture.texture = rollOverTexture;
		}
	}
	
	void OnMouseExit()
	{
		if(instructionsButton)
		{
			if(!Inst.enabled)
			{
				guiTexture.texture = normalTexture;
			}
			else if (Inst.enabled)
			{
				guiTexture.texture = backTexture;
			}
		}
		
		else if(playButton)
		{
			if(downloading)
			{
				guiTexture.texture = downloadingTexture;
			}
			
			else
			{
				guiTexture.texture = normalTexture;
			}
		}
		
		else
		{
			guiTexture.texture = normalTexture;
		}
	}
	
	void OnMouseDown()
	{	
		audio.PlayOneShot(beep);
		if(quitButton)
		{
			Application.Quit();
		}
		if(instructionsButton)				//turns the instructions on and off
		{
			// InstructionActive and Inst.enabled are flipped together, and the rollover texture is
			// used because the pointer is still over the button.
			if(!InstructionActive)
			{
				InstructionActive = true;
				Inst.enabled = true;
				guiTexture.texture = backRollOverTexture;
			}
			
			else if(InstructionActive)
			{
				Inst.enabled = false;
				InstructionActive = false;
				guiTexture.texture = rollOverTexture;
			}
		}
		
		// The downloading flag blocks the fade and level load until Update has seen that island
		// can be loaded.
		if(playButton && !downloading)
		{
			StartCoroutine(ButtonAction("island", musicFadeTime, Fade.Out));
		}
	}
	
	enum Fade {In, Out};
	
	IEnumerator ButtonAction(string levelName, float timer, Fade fadeType)		//fades the music out and loads the island scene
	{	
		float start = fadeType == Fade.In ? 0.0f : 1.0f;
		float end = fadeType == Fade.In ? 1.0f : 0.0f;
		float i= 0.0f;
		// Example: a timer of 2 gives a step of 0.5, so i passes 1 after about 2 seconds of frames
		// while Lerp takes the volume from 1 to 0 for Fade.Out. A timer of 0 makes the step
		// infinite, so the loop ends after one frame.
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
		
		if(Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer)			
		{																				//if the game is a web player build, the exit game button is disabled
			// Every instance disables Quit here, not only the quit button.
			Quit.enabled = false;
			
			if(Play)																	//if the game is a web player build, the play button is set to download
			{
				guiTexture.texture = downloadingTexture;
			}
		}
		
		audio.clip = menuMusic;
		audio.loop = true;
		audio.Play();
	}
	
	void Update()
	{
		if(!done)
		{
			if(Application.CanStreamedLevelBeLoaded("island"))						//reports the percent downloaded
			{
				downloading = false;
				if(playButton)
				{
					Play.texture = normalTexture;
				}
				done = true;
			}
			else
			{
				// Progress for level index 1 is a fraction from 0 to 1: 0.473 becomes 47.3, rounds
				// to 47 and is shown as 47%.
				float progress = (Application.GetStreamProgressForLevel(1))*100;
				float percent = Mathf.RoundToInt (progress);
				downloading = true;
				downloadingText.text = percent.ToString() + "%";
			}
		}
	}
}
