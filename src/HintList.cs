/*
 * Fills up to ten tk2d text slots with hints stored in PlayerPrefs and keeps a running count
 * label. GetHints picks one of four modules by name and reads that module's keys one to ten in
 * order. It passes each stored hint to AddHint, which writes it into the first slot whose text is
 * empty. For each hint found, it also signals the scene object named like the key through that
 * object's TurnOnText component. DeleteAllHints empties every slot and the count, so it must run
 * before GetHints unless the list should keep hints from an earlier call.
 */
using UnityEngine;

public class HintList : MonoBehaviour {
	
	/// <summary>
	/// Ten display slots, filled in order from Hint1 to Hint10. Each must carry a tk2dTextMesh. A
	/// slot counts as free only while its text is exactly empty, so a slot set up with placeholder
	/// text in the scene is never filled.
	/// </summary>
	public GameObject Hint1;
	public GameObject Hint2;
	public GameObject Hint3;
	public GameObject Hint4;
	public GameObject Hint5;
	public GameObject Hint6;
	public GameObject Hint7;
	public GameObject Hint8;
	public GameObject Hint9;
	public GameObject Hint10;
	
	/// <summary>
	/// Label showing how many slots are filled. AddHint writes it and DeleteAllHints clears it, and
	/// it also needs a tk2dTextMesh.
	/// </summary>
	public GameObject HintTotal;
	
	/// <summary>
	/// Scans the slots from first to last and fills only the first empty one, so hints keep the
	/// order in which they arrive. The count label comes from the slot's position, not from a
	/// separate counter: filling Hint3 writes "3 of 10 hints" even if Hint1 and Hint2 were filled
	/// some other way. When all ten slots hold text, no branch matches and the hint is dropped
	/// without notice.
	/// </summary>
	private void AddHint(string hint)
	{
		if (Hint1.GetComponent<tk2dTextMesh>().text == string.Empty)
		{
			// The "< " prefix means even an empty stored hint leaves non-empty text, so it still
			// takes up the slot. The scale is set to half size on X and Y each time a slot is
			// filled.
			Hint1.GetComponent<tk2dTextMesh>().text = "< " + hint;
			Hint1.transform.localScale = new Vector3(.5f,.5f,1);
			HintTotal.GetComponent<tk2dTextMesh>().text = "1 of 10 hints";
		}
		else if (Hint2.GetComponent<tk2dTextMesh>().text == string.Empty)
		{
			Hint2.GetComponent<tk2dTextMesh>().text = "< " + hint;
			Hint2.transform.localScale = new Vector3(.5f,.5f,1);
			HintTotal.GetComponent<tk2dTextMesh>().text = "2 of 10 hints";
		}
		else if (Hint3.GetComponent<tk2dTextMesh>().text == string.Empty)
		{
			Hint3.GetComponent<tk2dTextMesh>().text = "< " + hint;
			Hint3.transform.localScale = new Vector3(.5f,.5f,1);
			HintTotal.GetComponent<tk2dTextMesh>().text = "3 of 10 hints";
		}
		else if (Hint4.GetComponent<tk2dTextMesh>().text == string.Empty)
		{
			Hint4.GetComponent<tk2dTextMesh>().text = "< " + hint;
			Hint4.transform.localScale = new Vector3(.5f,.5f,1);
			HintTotal.GetComponent<tk2dTextMesh>().text = "4 of 10 hints";
		}
		else if (Hint5.GetComponent<tk2dTextMesh>().text == string.Empty)
		{
			Hint5.GetComponent<tk2dTextMesh>().text = "< " + hint;
			Hint5.transform.localScale = new Vector3(.5f,.5f,1);
			HintTotal.GetComponent<tk2dTextMesh>().text = "5 of 10 hints";
		}
		else if (Hint6.GetComponent<tk2dTextMesh>().text == string.Empty)
		{
			Hint6.GetComponent<tk2dTextMesh>().text = "< " + hint;
			Hint6.transform.localScale = new Vector3(.5f,.5f,1);
			HintTotal.GetComponent<tk2dTextMesh>().text = "6 of 10 hints";
		}
		else if (Hint7.GetComponent<tk2dTextMesh>().text == string.Empty)
		{
			Hint7.GetComponent<tk2dTextMesh>().text = "< " + hint;
			Hint7.transform.localScale = new Vector3(.5f,.5f,1);
			HintTotal.GetComponent<tk2dTextMesh>().text = "7 of 10 hints";
		}
		else if (Hint8.GetComponent<tk2dTextMesh>().text == string.Empty)
		{
			Hint8.GetComponent<tk2dTextMesh>().text = "< " + hint;
			Hint8.transform.localScale = new Vector3(.5f,.5f,1);
			HintTotal.GetComponent<tk2dTextMesh>().text = "8 of 10 hints";
		}
		else if (Hint9.GetComponent<tk2dTextMesh>().text == string.Empty)
		{
			Hint9.GetComponent<tk2dTextMesh>().text = "< " + hint;
			Hint9.transform.localScale = new Vector3(.5f,.5f,1);
			HintTotal.GetComponent<tk2dTextMesh>().text = "9 of 10 hints";
		}
		else if (Hint10.GetComponent<tk2dTextMesh>().text == string.Empty)
		{
			Hint10.GetComponent<tk2dTextMesh>().text = "< " + hint;
			Hint10.transform.localScale = new Vector3(.5f,.5f,1);
			// Reaching the tenth slot means the list is full, and every later call falls through
			// all branches until DeleteAllHints runs.
			HintTotal.GetComponent<tk2dTextMesh>().text = "10 of 10 hints";
		}
	}
	
	/// <summary>
	/// Clears the text of all ten slots and the count label, which makes every slot free again for
	/// AddHint. Slot scales set in AddHint are left unchanged.
	/// </summary>
	public void DeleteAllHints()
	{
		// Each slot goes back to string.Empty, the exact value AddHint tests for when looking for
		// a free slot.
		Hint1.GetComponent<tk2dTextMesh>().text = string.Empty;
		Hint2.GetComponent<tk2dTextMesh>().text = string.Empty;
		Hint3.GetComponent<tk2dTextMesh>().text = string.Empty;
		Hint4.GetComponent<tk2dTextMesh>().text = string.Empty;
		Hint5.GetComponent<tk2dTextMesh>().text = string.Empty;
		Hint6.GetComponent<tk2dTextMesh>().text = string.Empty;
		Hint7.GetComponent<tk2dTextMesh>().text = string.Empty;
		Hint8.GetComponent<tk2dTextMesh>().text = string.Empty;
		Hint9.GetComponent<tk2dTextMesh>().text = string.Empty;
		Hint10.GetComponent<tk2dTextMesh>().text = string.Empty;
		HintTotal.GetComponent<tk2dTextMesh>().text = string.Empty;
		
	}
	
	/// <summary>
	/// Loads the hints for one module. Only the exact strings PlatformMod1 to PlatformMod4 are
	/// handled; any other value, including null, matches no branch and nothing happens. Within a
	/// module the keys are read from Text1 to Text10. With only Mod1Text2 and Mod1Text5 saved and
	/// all slots empty, they land in Hint1 and Hint2 and the label reads "2 of 10 hints". Slots are
	/// not cleared here, so a second call appends the same hints again.
	/// </summary>
	public void GetHints(string whichmodule)
	{
		if (whichmodule == "PlatformMod1")
		{
			// A key missing from PlayerPrefs is skipped, so gaps in the numbering leave no empty
			// slot between hints.
			if(PlayerPrefs.HasKey("Mod1Text1"))
			{
				string hint = PlayerPrefs.GetString("Mod1Text1");
				AddHint(hint);
				// The key doubles as the name of a scene object. GameObject.Find only returns an
				// active object with that exact name, and that object or one of its children must
				// have a TurnOnText component. AddHint has already run by this point, so the hint
				// is in the list before this step.
				GameObject.Find("Mod1Text1").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod1Text2"))
			{
				string hint = PlayerPrefs.GetString("Mod1Text2");
				AddHint(hint);
				GameObject.Find("Mod1Text2").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod1Text3"))
			{
				string hint = PlayerPrefs.GetString("Mod1Text3");
				AddHint(hint);
				GameObject.Find("Mod1Text3").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod1Text4"))
			{
				string hint = PlayerPrefs.GetString("Mod1Text4");
				AddHint(hint);
				GameObject.Find("Mod1Text4").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod1Text5"))
			{
				string hint = PlayerPrefs.GetString("Mod1Text5");
				AddHint(hint);
				GameObject.Find("Mod1Text5").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod1Text6"))
			{
				string hint = PlayerPrefs.GetString("Mod1Text6");
				AddHint(hint);
				GameObject.Find("Mod1Text6").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod1Text7"))
			{
				string hint = PlayerPrefs.GetString("Mod1Text7");
				AddHint(hint);
				GameObject.Find("Mod1Text7").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod1Text8"))
			{
				string hint = PlayerPrefs.GetString("Mod1Text8");
				AddHint(hint);
				GameObject.Find("Mod1Text8").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod1Text9"))
			{
				string hint = PlayerPrefs.GetString("Mod1Text9");
				AddHint(hint);
				GameObject.Find("Mod1Text9").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			// Text10 is the last key read. All ten keys of one module fit only if every slot was
			// empty before the call.
			if(PlayerPrefs.HasKey("Mod1Text10"))
			{
				string hint = PlayerPrefs.GetString("Mod1Text10");
				AddHint(hint);
				GameObject.Find("Mod1Text10").GetComponentInChildren<TurnOnText>().Receiving();
			}
		}
		
		else if (whichmodule == "PlatformMod2")
		{
			// Same pattern as PlatformMod1, using the Mod2 keys and scene objects.
			if(PlayerPrefs.HasKey("Mod2Text1"))
			{
				string hint = PlayerPrefs.GetString("Mod2Text1");
				AddHint(hint);
				GameObject.Find("Mod2Text1").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod2Text2"))
			{
				string hint = PlayerPrefs.GetString("Mod2Text2");
				AddHint(hint);
				GameObject.Find("Mod2Text2").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod2Text3"))
			{
				string hint = PlayerPrefs.GetString("Mod2Text3");
				AddHint(hint);
				GameObject.Find("Mod2Text3").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod2Text4"))
			{
				string hint = PlayerPrefs.GetString("Mod2Text4");
				AddHint(hint);
				GameObject.Find("Mod2Text4").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod2Text5"))
			{
				string hint = PlayerPrefs.GetString("Mod2Text5");
				AddHint(hint);
				GameObject.Find("Mod2Text5").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod2Text6"))
			{
				string hint = PlayerPrefs.GetString("Mod2Text6");
				AddHint(hint);
				GameObject.Find("Mod2Text6").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod2Text7"))
			{
				string hint = PlayerPrefs.GetString("Mod2Text7");
				AddHint(hint);
				GameObject.Find("Mod2Text7").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod2Text8"))
			{
				string hint = PlayerPrefs.GetString("Mod2Text8");
				AddHint(hint);
				GameObject.Find("Mod2Text8").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod2Text9"))
			{
				string hint = PlayerPrefs.GetString("Mod2Text9");
				AddHint(hint);
				GameObject.Find("Mod2Text9").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod2Text10"))
			{
				string hint = PlayerPrefs.GetString("Mod2Text10");
				AddHint(hint);
				GameObject.Find("Mod2Text10").GetComponentInChildren<TurnOnText>().Receiving();
			}
		}
		
		else if (whichmodule == "PlatformMod3")
		{
			// Same pattern, using the Mod3 keys and scene objects.
			if(PlayerPrefs.HasKey("Mod3Text1"))
			{
				string hint = PlayerPrefs.GetString("Mod3Text1");
				AddHint(hint);
				GameObject.Find("Mod3Text1").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod3Text2"))
			{
				string hint = PlayerPrefs.GetString("Mod3Text2");
				AddHint(hint);
				GameObject.Find("Mod3Text2").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod3Text3"))
			{
				string hint = PlayerPrefs.GetString("Mod3Text3");
				AddHint(hint);
				GameObject.Find("Mod3Text3").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod3Text4"))
			{
				string hint = PlayerPrefs.GetString("Mod3Text4");
				AddHint(hint);
				GameObject.Find("Mod3Text4").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod3Text5"))
			{
				string hint = PlayerPrefs.GetString("Mod3Text5");
				AddHint(hint);
				GameObject.Find("Mod3Text5").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod3Text6"))
			{
				string hint = PlayerPrefs.GetString("Mod3Text6");
				AddHint(hint);
				GameObject.Find("Mod3Text6").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod3Text7"))
			{
				string hint = PlayerPrefs.GetString("Mod3Text7");
				AddHint(hint);
				GameObject.Find("Mod3Text7").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod3Text8"))
			{
				string hint = PlayerPrefs.GetString("Mod3Text8");
				AddHint(hint);
				GameObject.Find("Mod3Text8").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod3Text9"))
			{
				string hint = PlayerPrefs.GetString("Mod3Text9");
				AddHint(hint);
				GameObject.Find("Mod3Text9").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod3Text10"))
			{
				string hint = PlayerPrefs.GetString("Mod3Text10");
				AddHint(hint);
				GameObject.Find("Mod3Text10").GetComponentInChildren<TurnOnText>().Receiving();
			}
		}
		
		else if (whichmodule == "PlatformMod4")
		{
			// Same pattern, using the Mod4 keys and scene objects.
			if(PlayerPrefs.HasKey("Mod4Text1"))
			{
				string hint = PlayerPrefs.GetString("Mod4Text1");
				AddHint(hint);
				GameObject.Find("Mod4Text1").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod4Text2"))
			{
				string hint = PlayerPrefs.GetString("Mod4Text2");
				AddHint(hint);
				GameObject.Find("Mod4Text2").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod4Text3"))
			{
				string hint = PlayerPrefs.GetString("Mod4Text3");
				AddHint(hint);
				GameObject.Find("Mod4Text3").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod4Text4"))
			{
				string hint = PlayerPrefs.GetString("Mod4Text4");
				AddHint(hint);
				GameObject.Find("Mod4Text4").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod4Text5"))
			{
				string hint = PlayerPrefs.GetString("Mod4Text5");
				AddHint(hint);
				GameObject.Find("Mod4Text5").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod4Text6"))
			{
				string hint = PlayerPrefs.GetString("Mod4Text6");
				AddHint(hint);
				GameObject.Find("Mod4Text6").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod4Text7"))
			{
				string hint = PlayerPrefs.GetString("Mod4Text7");
				AddHint(hint);
				GameObject.Find("Mod4Text7").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod4Text8"))
			{
				string hint = PlayerPrefs.GetString("Mod4Text8");
				AddHint(hint);
				GameObject.Find("Mod4Text8").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod4Text9"))
			{
				string hint = PlayerPrefs.GetString("Mod4Text9");
				AddHint(hint);
				GameObject.Find("Mod4Text9").GetComponentInChildren<TurnOnText>().Receiving();
			}
			
			if(PlayerPrefs.HasKey("Mod4Text10"))
			{
				string hint = PlayerPrefs.GetString("Mod4Text10");
				AddHint(hint);
				GameObject.Find("Mod4Text10").GetComponentInChildren<TurnOnText>().Receiving();
			}
		}
	}
}
