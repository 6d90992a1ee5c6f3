using UnityEngine;

/// <summary>
/// Music toggle button. Expected order: 0 on, 1 off, 2 on-hover, 3 off-hover. The state lives in
/// the static OpeningSceneSetup.MusicOff.
/// </summary>
public class MusicOnOff : MonoBehaviour {

	public Texture2D[] MenuItems;
	
	void Start()
	{
		if(OpeningSceneSetup.MusicOff)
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
		if(OpeningSceneSetup.MusicOff)
			guiTexture.texture = MenuItems[3];
		
		else
			guiTexture.texture = MenuItems[2];
	}
	
	void OnMouseExit()
	{
		if(OpeningSceneSetup.MusicOff)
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
		// The pointer is still over the button, so the hover image for the new state is shown.
		OpeningSceneSetup.MusicOff = !OpeningSceneSetup.MusicOff;
		guiTexture.texture = OpeningSceneSetup.MusicOff ? MenuItems[3] : MenuItems[2];
		
		// Scene 1 applies the change through General.
		if(Application.loadedLevel == 1)
		{
			GameObject.Find("StartupStuff").GetComponent<General>().musicOnorOff(OpeningSceneSetup.MusicOff);
		}
	}
	
	/// <summary>
	/// Sets the non-hover image for a given state, so other scripts can keep the button in step.
	/// </summary>
	public void changeMusicTexture(bool off)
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
