/*
 * Drives a journal-style inventory. Hovering a pocket copies the sprite from its JournalPos slot
 * into the shared journalShow display, sizes and labels it by sprite id, and adds a magnifier icon
 * under the pocket; leaving hides it all again. For the matchbox, key and arrowhead ids, hovering
 * also shows a hand cursor and a hint when the matching inventory flag is set, and a click then
 * runs a one-time action recorded in the General flags and PlayerPrefs. Pocket6 shows the score
 * card from myscore instead. Behaviour is chosen by this object's name, Pocket1 to Pocket6.
 */
using UnityEngine;

public class Pocket : MonoBehaviour {
	public GameObject JournalPos1;
	public GameObject JournalPos2;
	public GameObject JournalPos3;
	public GameObject JournalPos4;
	public GameObject JournalPos5;
	public GameObject JournalPos6;
	public GameObject journalShow;
	public GameObject Items;
	public GameObject Instructions;
	public Score myscore = new Score ();
	/// <summary>
	/// Sprite id of the item this pocket last showed; OnMouseDown reads it, so a click acts on the
	/// most recently hovered item.
	/// </summary>
	int ID;
	public UsingKeyInventory keyInventory;
	public UsingMatchboxInventory matchboxInventory;
	public UsingArrowInventory arrowInventory;
	CursorMode mode;
	public Texture2D hand;
	public ThrowTrigger throwtrigger;
	public GameObject magGlass;
	GameObject magnifier;
	public ParticleSystem fireMod2;
	public ParticleSystem smokeMod2;

	void Start () {
		// Both the display sprite and its first child, which holds the score card text, start
		// hidden.
		journalShow.GetComponent<tk2dSprite>().renderer.enabled = false;
		journalShow.transform.GetChild (0).renderer.enabled = false;
	}

	void Update () {
	}
	public void Show(GameObject position){
		ID = position.GetComponent<tk2dSprite>().spriteId;
		// Id 3 shows nothing at all, not even the magnifier.
		if (ID != 3) {
			journalShow.GetComponent<tk2dSprite> ().SetSprite (ID);
			journalShow.GetComponent<tk2dSprite> ().renderer.enabled = true;
			if (ID == 5) {
				journalShow.GetComponent<tk2dSprite> ().scale = new Vector3 (0.8f, 0.9f, 1);
				journalShow.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
				Items.GetComponent<GUIText> ().text = "Helpful hint";
			} else if (ID == 6) {
				journalShow.GetComponent<tk2dSprite> ().scale = new Vector3 (0.53f, 0.53f, 1);
				journalShow.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
				Items.GetComponent<GUIText> ().text = "Incident report";
			} else if (ID == 4) {
				journalShow.GetComponent<tk2dSprite> ().scale = new Vector3 (0.8f, 0.8f, 1f);
				journalShow.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
				Items.GetComponent<GUIText> ().text = "Matches";
				// The hand cursor and hint appear only while the matching location flag is set and
				// the action has not yet been done.
				if (matchboxInventory.atCampfire && !General.matchboxClicked) {
					Cursor.SetCursor (hand, Vector2.zero, mode);
					Instructions.GetComponent<GUIText> ().text = "Click on this matchbox";
				}
			} else if (ID == 7) {
				journalShow.GetComponent<tk2dSprite> ().scale = new Vector3 (0.6f, 0.6f, 1f);
				journalShow.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 45.0f);
				Items.GetComponent<GUIText> ().text = "Key";
				if (keyInventory.atChest && !General.keyClicked) {
					Cursor.SetCursor (hand, Vector2.zero, mode);
					Instructions.GetComponent<GUIText> ().text = "Click on this key";
				}
			} else if (ID == 10) {
				journalShow.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, -45.0f);
				journalShow.GetComponent<tk2dSprite> ().scale = new Vector3 (0.75f,0.75f,1f);
				Items.GetComponent<GUIText> ().text = "Arrowhead";
				if (arrowInventory.atMat && !General.arrowClicked) {
					Cursor.SetCursor (hand, Vector2.zero, mode);
					Instructions.GetComponent<GUIText> ().text = "Click on this arrowhead";
				}
			} else {
				// Any other id keeps the display's current scale and rotation and gets the generic
				// label.
				Items.GetComponent<GUIText> ().text = "My travel items";
			}
			//add magnifier when mouse over journal things
			magnifier = Instantiate(magGlass) as GameObject;
			// A new magnifier is made on every Show and parented to this pocket, so the scale and
			// position below are relative to the pocket; Hide destroys the one held in the field.
			magnifier.transform.parent = transform;
			magnifier.GetComponent<tk2dSprite>().renderer.enabled = true;
			if (gameObject.name=="Pocket1") {
				magnifier.transform.localScale= new Vector2(0.05f,0.05f);
				magnifier.transform.localPosition = new Vector3(0,0.4f,-5);
				magnifier.transform.localRotation = Quaternion.identity;
			}
			else if (gameObject.name == "Pocket2") {
				magnifier.transform.localScale= new Vector2(0.05f,0.05f);
				magnifier.transform.localPosition = new Vector3(0,0.4f,-4);
				magnifier.transform.localRotation = Quaternion.identity;
			}
			else if (gameObject.name=="Pocket3") {
				// Pocket3 to Pocket6 use wider, non-uniform scales at local Z -1, while Pocket1
				// and Pocket2 use 0.05 and sit 0.4 up.
				magnifier.transform.localScale = new Vector2(0.105f,0.1f);
				magnifier.transform.localPosition = new Vector3(0,0f,-1);
				magnifier.transform.localRotation = Quaternion.identity;
			}
			else if (gameObject.name=="Pocket4") {
				magnifier.transform.localScale = new Vector2(0.13f,0.105f);
				magnifier.transform.localPosition = new Vector3(0,0f,-1);
				magnifier.transform.localRotation = Quaternion.identity;
			}
			else if (gameObject.name == "Pocket5") {
				magnifier.transform.localScale= new Vector2(0.12f,0.105f);
				magnifier.transform.localPosition = new Vector3(0,0f,-1);
				magnifier.transform.localRotation = Quaternion.identity;
			}
			else if (gameObject.name == "Pocket6") {
				magnifier.transform.localScale = new Vector2(0.12f,0.105f);
				magnifier.transform.localPosition = new Vector3(0,0f,-1);
				magnifier.transform.localRotation = Quaternion.identity;
			}
		}			
	}
	void OnMouseEnter(){
		if (this.gameObject.name == "Pocket1"){
			Show(JournalPos1);
			// Each pocket places the shared display at its own fixed spot.
			journalShow.transform.localPosition = new Vector3(-20.174f,6.333f,-7.056f);
		}
		if (this.gameObject.name == "Pocket2"){
			Show(JournalPos2);
			journalShow.transform.localPosition = new Vector3(3.185f,5.988f,-7.056f);
		}
		if (this.gameObject.name == "Pocket3"){
			Show(JournalPos3);
			journalShow.transform.localPosition = new Vector3(-22.246f, -3.156f, -7.056f);
		}
		if (this.gameObject.name == "Pocket4") {
			Show (JournalPos4);
			journalShow.transform.localPosition = new Vector3 (-15.297f,-3.22f,-7.056f);
		}
		if (this.gameObject.name == "Pocket5") {
			Show (JournalPos5);
			journalShow.transform.localPosition = new Vector3 (-0.669f,-4.766f,-7.056f);

		}
		if (this.gameObject.name == "Pocket6") {
			Show (JournalPos6);
			journalShow.transform.localPosition = new Vector3 (6.500f,-4,-7.056f);
			// These lines run after Show and overwrite the scale, rotation and label it chose for
			// the slot's sprite id.
			journalShow.GetComponent<tk2dSprite> ().scale = new Vector3 (0.62f, 0.62f, 1f);
			journalShow.transform.localEulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
			Items.GetComponent<GUIText> ().text = "Score card";
			Transform scoreCardText = journalShow.transform.GetChild(0);
			scoreCardText.GetComponent<tk2dTextMesh>().text = "Total points: "+ myscore.TotalPoints +
				"\nAvailable points: " + myscore.AvailablePoints + 
					"\n \nAnswered questions: " + myscore.AnsweredQuestions + 
				   	"\nCorrect:"+ myscore.Percentage() + "%";

			scoreCardText.renderer.enabled = true;
			Instructions.GetComponent<GUIText> ().text = string.Empty;
		}
	}

	void OnMouseExit(){
		Hide ();
	}
	public void Hide(){
		// A Unity object tests false when null or already destroyed, so Destroy is skipped when no
		// live magnifier exists.
		if (magnifier) Destroy(magnifier);
		journalShow.GetComponent<tk2dSprite> ().renderer.enabled = false;
		// A null texture restores the system cursor.
		Cursor.SetCursor (null, Vector2.zero, mode);
		Items.GetComponent<GUIText> ().text = "My travel items";
		Instructions.GetComponent<GUIText> ().text = string.Empty;
		journalShow.transform.GetChild (0).renderer.enabled = false;
		// Scale returns to 1, but rotation is left as the last Show set it.
		journalShow.GetComponent<tk2dSprite> ().scale = new Vector3 (1f, 1f, 1f);
	}
	void OnMouseDown()
	{

		// Clicks on Pocket6, the score card, do nothing.
		if (this.gameObject.name != "Pocket6") {
			// ID must be the matchbox id from the last Show and the General flag still unset, so
			// the fire starts only once.
			if (matchboxInventory.atCampfire && ID == 4 && !General.matchboxClicked) {
					General.matchboxClicked = true;
					PlayerPrefs.SetString ("matchboxClicked", "done");
					Instructions.GetComponent<GUIText> ().text = "You now have a roaring fire! Enjoy.";
					if (GameObject.Find ("MatchesGO"))
						Destroy (GameObject.Find ("MatchesGO"));
					fireMod2.Play ();
					smokeMod2.Play ();
					PlayerPrefs.SetString ("Firetriggered", "true");
					// The fire state is recorded both in PlayerPrefs and in the static
					// Mod2Raycast.firetriggered.
					Mod2Raycast.firetriggered = true;
			}
			if (keyInventory.atChest && ID == 7 && !General.keyClicked) {
					General.keyClicked = true;
					PlayerPrefs.SetString ("keyClicked", "done");
					Instructions.GetComponent<GUIText> ().text = "You may now open the chest";
					if (GameObject.Find ("KeyGO"))
						Destroy (GameObject.Find ("KeyGO"));
			}

			// Practice archery
			if (arrowInventory.atMat && ID == 10 && !General.arrowClicked) {
					General.arrowClicked = true;
					PlayerPrefs.SetString ("arrowClicked", "done");
					Instructions.GetComponent<GUIText> ().text = "You may now practice your archery";
					GameObject player = GameObject.Find ("FirstPersonController");
					// Calls the trigger handler directly with the player's collider instead of
					// waiting for a physics trigger event.
					throwtrigger.OnTriggerEnter (player.collider);
			}



		
		}
	}

}
