using UnityEngine;

/// <summary>
/// Runs when the application closes. It marks the game in progress and stores position, rotation,
/// speed, settings and score as the player left them.
/// </summary>
public class QuitGame : MonoBehaviour {

	public GameObject player;
	private Score myscore = new Score();
	
	
	void OnApplicationQuit()
	{		
		PlayerPrefs.SetString("GameStatus", "inprogress");
		
		PlayerPrefs.SetFloat("PlayerX", player.transform.position.x);
	 	PlayerPrefs.SetFloat("PlayerY", player.transform.position.y);
	 	PlayerPrefs.SetFloat("PlayerZ", player.transform.position.z);
	 	PlayerPrefs.SetFloat("PlayerRX", player.transform.eulerAngles.x);
	 	PlayerPrefs.SetFloat("PlayerRY", player.transform.eulerAngles.y);
		PlayerPrefs.SetFloat("PlayerRZ", player.transform.eulerAngles.z);
		PlayerPrefs.SetFloat("playerspeed", SpeedConstants.speedValue);
		// The score is kept as QuitToMainMenu keeps it, for General.Start to restore on resume.
		PlayerPrefs.SetInt("AvailablePoints", (myscore.AvailablePoints));
		PlayerPrefs.SetInt("TotalPoints", (myscore.TotalPoints));
		PlayerPrefs.SetInt("AnsweredQuestions", (myscore.AnsweredQuestions));
		PlayerPrefs.SetInt("CorrectQuestions", (myscore.CorrectQuestions));
	
		// The "on"/"off" sense differs by flag. music, sfx and voices store "off" when their flag
		// is true, while invertY and cc store "on".
		if(OpeningSceneSetup.MusicOff) { PlayerPrefs.SetString("music", "off"); }
		else if(OpeningSceneSetup.MusicOff == false) { PlayerPrefs.SetString("music", "on"); }
		
		if(OpeningSceneSetup.sfxOff) { PlayerPrefs.SetString("sfx", "off"); }
		else if(OpeningSceneSetup.sfxOff == false) { PlayerPrefs.SetString("sfx", "on"); }
		
		if(OpeningSceneSetup.YOn) { PlayerPrefs.SetString("invertY", "on"); }
		else if(OpeningSceneSetup.YOn == false) { PlayerPrefs.SetString("invertY", "off"); }
		
		if(OpeningSceneSetup.NarrationOff) { PlayerPrefs.SetString("voices", "off"); }
		else if(OpeningSceneSetup.NarrationOff == false) { PlayerPrefs.SetString("voices", "on"); }
		
		if(OpeningSceneSetup.CCOn) { PlayerPrefs.SetString("cc", "on"); }
		else if (OpeningSceneSetup.CCOn == false) 	{ PlayerPrefs.SetString("cc", "off"); }
		
		// Writes the prefs to disk now rather than relying on a later save.
		PlayerPrefs.Save();
	}
}
