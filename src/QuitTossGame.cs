/*
 * Leaves the plant-tossing minigame and restores the main-camera exploration state, with the home
 * music.
 */
using UnityEngine;

public class QuitTossGame : MonoBehaviour {
	
	public GameObject PlantTossingCamera, plantCamera, MainCamera, magnifier, Globals, Player;
	public GameObject PTGameIsland, PTGameContainers, musicplayer;
	
	/// <summary>
	/// Shared across instances; Quitgame sets it to true and Start resets it to false.
	/// </summary>
	public static bool quitTossGame;
	
	public GameObject fireLocation;
	
	void Start()
	{
		quitTossGame = false;
	}
	
	void OnTriggerEnter()
	{
		// Any collider entering this trigger ends the minigame.
		Quitgame();
	}
	
	void Update()
	{
		// GetKey is true on every frame the key is held, so Quitgame runs again each frame until q
		// is released.
		if(Input.GetKey("q"))
		{
			Quitgame();
		}
	}
	
	void Quitgame()
	{
			MainCamera.camera.enabled = true;
			plantCamera.camera.enabled = false;
			PlantTossingCamera.camera.enabled = false;
			magnifier.guiTexture.enabled = true;
			Globals.GetComponent<AllGlobal>().MainCameraOn = true;
			MainCamera.GetComponent<HomeBaseRaycast>().enabled = true;
			MainCamera.GetComponent<MouseLook>().enabled = true;
			Player.GetComponent<MouseLook>().enabled = true;
			
			PTGameIsland.SetActive(false);
			PTGameContainers.SetActive(false);
			
			musicplayer.GetComponent<Music>().NewMusic("PlatformHome");
			
			AllGlobal.ReadyToFire = false;
			
			quitTossGame = true;
			fireLocation.GetComponent<CannonRaycast>().enabled = false;
			
			PlayerPrefs.Save();
	}
}
