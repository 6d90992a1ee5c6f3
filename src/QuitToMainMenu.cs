/*
 * Save-and-quit button that stores the player's progress and returns to Scene1. The same script
 * sits on a background texture and on its label child, told apart by object name, so either one
 * shows the hover texture and tooltip. Clicking does nothing while BuildTrigger.FinishedFocus is
 * set, and the hover tooltip tells the player why.
 */
using UnityEngine;

public class QuitToMainMenu : MonoBehaviour {
	
	private CursorMode mode = CursorMode.Auto;
	public Texture2D hand, button, buttonhover;
	
	/// <summary>
	/// Score's counts are static, so this instance saves the live totals.
	/// </summary>
	public Score myscore = new Score();
	public GameObject player, tooltip, donebuilding;
	private GameObject Plantcamera;
	
	void Start ()
	{
		Plantcamera = GameObject.Find("BuildPlantCamera");
		
	}
	
	
	void Update ()
	{
	}
	
	void OnMouseDown()
	{
		if(BuildTrigger.FinishedFocus == true) { return; }
		
		PlayerPrefs.SetString("GameStatus", "inprogress");
		
		PlayerPrefs.SetFloat("PlayerX", player.transform.position.x);
	 	PlayerPrefs.SetFloat("PlayerY", player.transform.position.y);
	 	PlayerPrefs.SetFloat("PlayerZ", player.transform.position.z);
	 	PlayerPrefs.SetFloat("PlayerRX", player.transform.eulerAngles.x);
	 	PlayerPrefs.SetFloat("PlayerRY", player.transform.eulerAngles.y);
		PlayerPrefs.SetFloat("PlayerRZ", player.transform.eulerAngles.z);
	 	PlayerPrefs.SetInt("AvailablePoints", (myscore.AvailablePoints));
		PlayerPrefs.SetInt("TotalPoints", (myscore.TotalPoints));
		PlayerPrefs.SetInt("AnsweredQuestions", (myscore.AnsweredQuestions));
		PlayerPrefs.SetInt("CorrectQuestions", (myscore.CorrectQuestions));
		
		GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().ClearParts();
		
		// Unlike QuitGame, which stores the speed and settings, this path removes those keys
		// before loading.
		PlayerPrefs.DeleteKey("playerspeed");
		PlayerPrefs.DeleteKey("music");
		PlayerPrefs.DeleteKey("voices");
		PlayerPrefs.DeleteKey("cc");
		PlayerPrefs.DeleteKey("sfx");
		PlayerPrefs.DeleteKey("invertY");
		
		// The per-plot tallies are static and would survive the scene load, so they are reset
		// here; their values already written to PlayerPrefs stay as they are.
		Score.garden1Spent = 0;
		Score.garden2Spent = 0;
		Score.garden3Spent = 0;
		Score.garden4Spent = 0;
		Score.garden5Spent = 0;
		Score.garden6Spent = 0;
		Score.buildplatformSpent = 0;
		PlayerPrefs.Save();
		
		Application.LoadLevel("Scene1");
	}	
	
	void OnMouseEnter()
	{
		if(gameObject.name == "GUISave&QuitBG")	
		{
			Cursor.SetCursor (hand, Vector2.zero, mode);
			guiTexture.texture = buttonhover;
			
			// Both checks may fire; StillOnPlatform runs second, so on the platform during a
			// question its message replaces the question warning.
			StillDoingQuestion();
			StillOnPlatform();
		}
		
		if(gameObject.name == "GUISave&Quit")	
		{
			Cursor.SetCursor (hand, Vector2.zero, mode);
			// The label changes its parent's texture so the whole button shows the hover state.
			gameObject.transform.parent.guiTexture.texture = buttonhover;
			StillDoingQuestion();
			StillOnPlatform();
		}
	}
	
	/// <summary>
	/// Checks modules 1 to 4 in order and shows the warning for the first one with a question open;
	/// when none has one, the tooltip is left as it was.
	/// </summary>
	void StillDoingQuestion()
	{
		if(Mod1QandAScript.doingquestionMod1 == true)	
		{
			tooltip.GetComponent<GUIText>().enabled = true;
			tooltip.GetComponent<GUIText>().text = "You might want to finish \nyour question first";
		}
		
		else if(Mod2QandAScript.doingquestionMod2 == true)	
		{
			tooltip.GetComponent<GUIText>().enabled = true;
			tooltip.GetComponent<GUIText>().text = "You might want to finish \nyour question first";
		}
		
		else if(Mod3QandAScript.doingquestionMod3 == true)	
		{
			tooltip.GetComponent<GUIText>().enabled = true;
			tooltip.GetComponent<GUIText>().text = "You might want to finish \nyour question first";
		}
		
		else if(Mod4QandAScript.doingquestionMod4 == true)	
		{
			tooltip.GetComponent<GUIText>().enabled = true;
			tooltip.GetComponent<GUIText>().text = "You might want to finish \nyour question first";
		}
	}
	
	void OnMouseExit()
	{
		
		if(gameObject.name == "GUISave&QuitBG")	
		{
			Cursor.SetCursor (null, Vector2.zero, mode);
			guiTexture.texture = button;
			tooltip.GetComponent<GUIText>().enabled = false;
		}
		
		if(gameObject.name == "GUISave&Quit")	
		{
			Cursor.SetCursor (null, Vector2.zero, mode);
			gameObject.transform.parent.guiTexture.texture = button;
			GameObject.Find("GUISave&QuitBG").GetComponent<GUITexture>().texture = button;
			
			tooltip.GetComponent<GUIText>().enabled = false;
		}
	}
	
	void StillOnPlatform()
	{
		if(BuildTrigger.FinishedFocus == true)
		{
			tooltip.GetComponent<GUIText>().enabled = true;
			tooltip.GetComponent<GUIText>().text = "Step off the PlantGen \nplatform first";
		}
	}
}
