using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The toss game's shared state, on "AllGlobals". The statics are the deck and the cannon; the
/// instance flags say whether the game was started, which camera is on and whether the last shot
/// hit its target.
/// </summary>
public class AllGlobal : MonoBehaviour {
	
	/// <summary>
	/// The deck: the items that have a target (see CubeResponse). A hit takes its item out, and an
	/// empty deck wins the game.
	/// </summary>
	public static List<string> Plant = new List<string>();
	
	/// <summary>
	/// The item dealt last.
	/// </summary>
	public static string plant;
	
	/// <summary>
	/// PlantSelections deals Plant[PlantCounter - 1] and counts down, starting again at
	/// Plant.Count once it reaches 0.
	/// </summary>
	public static int PlantCounter;
	
	public static bool ReadyToFire;
	
	/// <summary>
	/// Tries left for the dealt item; 4 is the state before the first click, which only arms.
	/// </summary>
	public static int ShotsLeft;
	
	public bool Hit;
	public bool StartDone;
	public bool MainCameraOn = true;
	
	/// <summary>
	/// Statics outlive the scene, so each load deals from a full deck with the cannon unarmed.
	/// </summary>
	void Start () {
		Plant = new List<string> { "Broccoli", "Aubergine", "Bread", "Leek", "Mushroom", "Potato", "Carrot" };
		PlantCounter = Plant.Count;
		ReadyToFire = false;
		ShotsLeft = 4;
	}
}
