using UnityEngine;

/// <summary>
/// Narration (voices) toggle button. Expected order: 0 on, 1 off, 2 on-hover, 3 off-hover. The state lives in
/// the static OpeningSceneSetup.NarrationOff.
/// </summary>
public class NarrationOnOff : MonoBehaviour {

	public Texture2D[] MenuItems;
	
	void Start()
	{
		// General.Start does not apply the narration setting, so scene 1 applies it here.
		if(Application.loadedLevel == 1)
		{
			GameObject.Find("StartupStuff").GetComponent<General>().narrationOnorOff(OpeningSceneSetup.NarrationOff);
		}
		
		if(OpeningSceneSetup.NarrationOff)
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
		if(OpeningSceneSetup.NarrationOff)
			guiTexture.texture = MenuItems[3];
		
		else
			guiTexture.texture = MenuItems[2];
	}
	
	void OnMouseExit()
	{
		if(OpeningSceneSetup.NarrationOff)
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
		OpeningSceneSetup.NarrationOff = !OpeningSceneSetup.NarrationOff;
		guiTexture.texture = OpeningSceneSetup.NarrationOff ? MenuItems[3] : MenuItems[2];
		
		// Scene 1 applies the change through General.
		if(Application.loadedLevel == 1)
		{
			GameObject.Find("StartupStuff").GetComponent<General>().narrationOnorOff(OpeningSceneSetup.NarrationOff);
		}
	}
	
	/// <summary>
	/// Sets the non-hover image for a given state, so other scripts can keep the button in step.
	/// </summary>
	public void changeNarrationTexture(bool off)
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
