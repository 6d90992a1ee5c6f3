using UnityEngine;
using System.Collections;
// The PlayMenu class is a toggle button that changes textures between
// a normal state, a rollOver state and a downloading state. Also,
// a button click fades the music and loads the game when finished.

public class PlayMenu : MonoBehaviour {
	
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	public Texture2D downloadingTexture;
	private bool downloading = false;
	public AudioClip beep; // beep sound for button clicks
	public float musicFadeTime; // how fast the music fades before loading island scene
	public AudioClip menuMusic; // music that plays in background of option menu
	public GUIText downloadingText; // for downloading percentage
	private bool done = false; // boolean for determining when downloading is complete
	public GUITexture Quit;
	//this is to disable the downloading sign as it's overlapped with the quit button
	
	enum Fade { In, Out } // selects fade direction
	
	private bool mouseEnter = false; // checks if mouse is over toggle button
	
	void OnMouseEnter () 
	{
		mouseEnter = true;
		if (downloading) 
			guiTexture.texture = downloadingTexture;
		else
			guiTexture.texture = rollOverTexture;
	}

	void OnMouseExit () 
	{
		mouseEnter = false;
		if (downloading) 
		{
			guiTexture.texture = downloadingTexture;
		}
		else
		{
			guiTexture.texture = normalTexture;
		}
	}
	
	void OnMouseDown () 
	{
		if (!downloading)
		{
			audio.PlayOneShot (beep);
			StartCoroutine(ButtonAction("island", musicFadeTime, Fade.Out));
		}
	}
	
	IEnumerator ButtonAction (string levelName, float timer, Fade fadeType) 
	{
		// A fade out runs the volume lerp from 1 to 0. Each frame adds deltaTime / timer, so with
		// timer = 2 the loop lasts about two seconds.
		float start = (fadeType == Fade.Out) ? 1.0f : 0.0f;
		float end = (fadeType == Fade.Out) ? 0.0f : 1.0f;
		float i = 0.0f;
		float step = 1.0f / timer;
		
		// Loops until i passes 1, so the last pass clamps the lerp to end before the level loads.
		while (i <= 1.0f)
		{
			i += step * Time.deltaTime;
			audio.volume = Mathf.Lerp (start, end, i);
			yield return null;
		}
		
		if (levelName == "island")
		{
			Application.LoadLevel (levelName);
		}
	}

	void Start () 
	{
		audio.clip = menuMusic;
		audio.loop = true;
		audio.Play ();
		// Keeps the current screen size but forces windowed mode.
		Screen.SetResolution (Screen.currentResolution.width, Screen.currentResolution.height, false);
		// In the web player the island level is streamed, so the button starts in its downloading
		// look and Quit is hidden to stop it overlapping the percentage.
		if (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer)
		{
			guiTexture.texture = downloadingTexture;
			Quit.enabled = false;
		}
	}
	
	void Update () 
	{
		if (!done)
		{
			// if new scene is done downloading
			if (Application.CanStreamedLevelBeLoaded ("island"))
			{
				downloading = false;
				if (mouseEnter)
					guiTexture.texture = rollOverTexture;
				else
					guiTexture.texture = normalTexture;
				done = true;
				downloadingText.text = string.Empty;

			}
			
			else // if still downloading
			{
				// Progress is read for level index 1 while the check above is by name, so the two
				// must refer to the same scene. The value is a fraction from 0 to 1, so 0.457
				// shows as "46%".
				float percent = Application.GetStreamProgressForLevel (1) * 100.0f;
				float roundNum = Mathf.RoundToInt (percent);
				downloading = true;
				downloadingText.text = roundNum.ToString() + "%";
			}
		}
	}
}
