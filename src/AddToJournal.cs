using UnityEngine;

/// <summary>
/// Sits on a collectable item (matchbox, key, arrowhead, lab laptop). Each method puts that item's
/// sprite into the first empty journal pocket; the Journal sprite names are Matches, Key,
/// Arrowhead, LabPassword and HelpServiceTab1.
/// </summary>
public class AddToJournal : MonoBehaviour {
	
	/// <summary>
	/// Static, so it outlives a scene load: set once the help service tab is in the journal, and
	/// cleared only by a new game.
	/// </summary>
	public static bool helptab;
	
	// The object holding the Journal script.
	public GameObject journal;
	
	/// <summary>
	/// HomeBaseRaycast saves "matches", sets matchboxDone and hides the matchbox itself after this call.
	/// </summary>
	public void AddMatchesToJournal() {
		// AddJournalItem is private to Journal, so it is reached through SendMessage.
		journal.SendMessage("AddJournalItem", "Matches");
	}
	
	/// <summary>
	/// Mod1Raycast saves "key", sets keyDone and hides the key itself after this call.
	/// </summary>
	public void AddKeyToJournal() {
		journal.SendMessage("AddJournalItem", "Key");
	}
	
	/// <summary>
	/// Mod3Raycast saves "arrowhead", sets arrowDone and hides the arrowhead itself after this call.
	/// </summary>
	public void AddArrowheadToJournal() {
		journal.SendMessage("AddJournalItem", "Arrowhead");
	}
	
	/// <summary>
	/// The laptop stays in view; the lab password goes into the journal, with the help service tab
	/// the first time. HomeBaseRaycast saves "PWAdded" for General.Start.
	/// </summary>
	public void AddLaptopToJournal() {
		journal.SendMessage("AddJournalItem", "LabPassword");
		if (!helptab) {
			journal.SendMessage("AddJournalItem", "HelpServiceTab1");
			helptab = true;
		}
	}
}
