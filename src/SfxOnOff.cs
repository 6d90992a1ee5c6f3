/*
 * Sound-effects toggle button whose texture follows OpeningSceneSetup.sfxOff. MenuItems needs four
 * entries: 0 and 2 show on, 1 and 3 show off, and 2 and 3 are the hover forms.
 */
using UnityEngine;

public class SfxOnOff : MonoBehaviour {

	public Texture2D[] MenuItems;
	
	void Start()
	{
		// In scene 1 the current flag is passed to General at start, so the effects match it.
		if(Application.loadedLevel == 1)
		{
			GameObject.Find("StartupStuff").GetComponent<General>().sfxOnorOff(OpeningSceneSetup.sfxOff);
		}
		
		if(OpeningSceneSetup.sfxOff)
		{
			guiTexture.texture = MenuItems[1];
		}
		
		else
		{
			guiTexture.texture = MenuItems[0];
		}
	}
	
	void OnMouseEnter()
	{
		if(OpeningSceneSetup.sfxOff)
			guiTexture.texture = MenuItems[3];
		
		else
			guiTexture.texture = MenuItems[2];
	}
	
	void OnMouseExit()
	{
			if(OpeningSceneSetup.sfxOff)
			{
				guiTexture.texture = MenuItems[1];
			}
		
			else
			{
				guiTexture.texture = MenuItems[0];
			}
	}
	
	void OnMouseDown()
	{
		
		
		if(OpeningSceneSetup.sfxOff)
		{
			OpeningSceneSetup.sfxOff = false;
			// Shows the hover image for the new state, since the pointer is still over the button.
			// In scene 0 the flip mutes or unmutes the opening audio; in scene 1 General applies
			// it.
			guiTexture.texture = MenuItems[2];
			
			if(Application.loadedLevel == 0)
			{
				GameObject.Find("OpeningSceneStuff").GetComponent<AudioSource>().mute = false;
			}
			if(Application.loadedLevel == 1)
			{
				GameObject.Find("StartupStuff").GetComponent<General>().sfxOnorOff(OpeningSceneSetup.sfxOff);
			}
		}
		
		else
		{
			OpeningSceneSetup.sfxOff = true;
			guiTexture.texture = MenuItems[3];
			
			if(Application.loadedLevel == 0)
			{
				GameObject.Find("OpeningSceneStuff").GetComponent<AudioSource>().mute = true;
			}
			if(Application.loadedLevel == 1)
			{
				GameObject.Find("StartupStuff").GetComponent<General>().sfxOnorOff(OpeningSceneSetup.sfxOff);
			}
		}
	}
	
	public void changesfxTexture(bool off)
	{
		if(off == true)
		{
			guiTexture.texture = MenuItems[1];
		}
		
		else if(off == false)
		{
			guiTexture.texture = MenuItems[0];
		}
	}
}
