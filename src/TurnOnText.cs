using UnityEngine;

/// <summary>
/// On a hint sphere and on its hint text (the ModNTextK object with hints1). Receiving shows that
/// text; hints1 adds it to the hint list and saves it under its ModNTextK key only the first time,
/// so HintList.GetHints can call this again on restore without adding the hint twice.
/// </summary>
public class TurnOnText : MonoBehaviour {
	
	/// <summary>
	/// The ModNTextK object to show; on that object itself it points at itself.
	/// </summary>
	public GameObject hintText;
	
	public void Receiving() {
		hintText.SendMessage("TurnOn");
	}
}
