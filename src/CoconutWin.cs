using UnityEngine;

[RequireComponent (typeof (AudioSource))]

public class CoconutWin : MonoBehaviour {
	
	/// <summary>
	/// Static, so it is shared by every instance and persists across scene loads; nothing here
	/// resets it. The win fires once.
	/// </summary>
	public static bool haveWon;
	public AudioClip winSound;
	
	//prefab for power cell
	public GameObject cellPrefab;
	
	public static int targets = 0;
	
	void Update () {
		// The count must hit exactly 3. targets is zeroed before anything else, so a later hit
		// starts from 0.
		if (targets == 3 && haveWon == false) {
			targets = 0;
			audio.PlayOneShot(winSound);



			//instantiate new power cell at teleporter
			GameObject oldCell = transform.Find("powerCell").gameObject;
			// Moves 1 unit along local -x first, so the new cell spawns offset from the old spot.
			oldCell.transform.Translate(-1.0f, 0, 0);
			Instantiate(cellPrefab, oldCell.transform.position, transform.rotation);
			
			//get rid of old one at target location
			Destroy(oldCell);
			
			haveWon = true;
		}
	}

}
