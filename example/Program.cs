/*
 * Drives the opening menu without a player. It registers a factory for each level, builds the
 * opening scene, lets frames pass, and prints the menu's state. Then it clicks New Game and, if a
 * warning appears first, clicks again. It finishes by printing the game scene's score, active
 * rooms, raycasters and music.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part for the opening scene, prints what the menu shows, then
/// clicks New Game as a player would (again on OK when a save exists) and prints what the game
/// scene shows after its first frames.
/// </summary>
public static class Program
{
	static string OnOff(bool on) { return on ? "on" : "off"; }

	public static void Main()
	{
		Engine.SetLevels("Scene1", "island");
		// Loading a level by index calls its factory, which rebuilds that scene's objects.
		Engine.OnLevelLoad(0, () => new OpeningScene());
		Engine.OnLevelLoad(1, () => new GameScene());
		var scene = new OpeningScene();
		Engine.Frames(2);

		Console.WriteLine("Quotation: " + scene.quotation.guiText.text.Replace("\n", " "));
		Console.WriteLine("Author:    " + scene.author.guiText.text);
		Console.WriteLine("Resume shown: " + (scene.resume.activeSelf ? "yes" : "no"));
		Console.WriteLine("Music " + OnOff(!OpeningSceneSetup.MusicOff) + ", voices " + OnOff(!OpeningSceneSetup.NarrationOff)
			+ ", sound effects " + OnOff(!OpeningSceneSetup.sfxOff) + ", captions " + OnOff(OpeningSceneSetup.CCOn)
			+ ", invert Y " + OnOff(OpeningSceneSetup.YOn));
		Console.WriteLine("Walking speed: " + SpeedConstants.speedValue + ", graphics quality: " + QualitySettings.names[QualitySettings.GetQualityLevel()]);

		// Child 0 is the label made by OpeningScene.Button, and its OpeningSceneButtons answers
		// the message.
		GameObject label = scene.newGame.transform.GetChild(0).gameObject;
		label.SendMessage("OnMouseDown");
		// A level index still at 0 after the click is the sign that a warning appeared instead of
		// a load. The second message to the same label confirms the warning.
		if (Application.loadedLevel == 0)
		{
			Console.WriteLine("Warning: " + GameObject.Find("GUIWarning(Clone)").transform.Find("WarningText").guiText.text.Replace("\n", ""));
			Console.WriteLine("New Game button now reads: " + label.guiText.text.Trim());
			label.SendMessage("OnMouseDown");
		}
		Console.WriteLine("Level loaded: " + Application.loadedLevel + " (" + Application.loadedLevelName + ")");

		GameScene game = GameScene.Current;
		Engine.Frames(3);
		Console.WriteLine("Score shown: " + game["GUIScore"].guiText.text + ", answered: " + new Score().AnsweredQuestions);
		Console.WriteLine("Rooms on: " + string.Join(", ", game.HomeBaseRooms.Concat(game.Rooms).Where(r => r.activeSelf).Select(r => r.name)));
		// Keeps only enabled scripts on the camera whose type name ends in "Raycast".
		Console.WriteLine("Raycasters on: " + string.Join(", ", game.MainCamera.GetComponents<MonoBehaviour>().Where(r => r.enabled && r.GetType().Name.EndsWith("Raycast")).Select(r => r.GetType().Name)));
		AudioSource music = game.MusicPlayer.audio;
		Console.WriteLine("Music: " + (music.isPlaying ? music.clip.name : "none") + (music.mute ? " (muted)" : ""));
	}
}
