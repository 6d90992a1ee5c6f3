/*
 * Each frame, casts a short forward ray from this object against one layer and reacts to whatever
 * named object it hits. Unanswered question objects switch the cursor icon, play their particle
 * effect and tell the shared mod1QandA which object is in view; the chest lid, key, student note
 * and ten spheres get highlighting and respond to Fire1. Start restores saved progress from
 * PlayerPrefs into mod1QandA flags, the lid pose and the question counter. When the ray hits
 * nothing, Update resets icons, colors, particles and zone flags, and destroys any warning that
 * Announcement created.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]
public class Mod1Raycast : MonoBehaviour {

	/// <summary>
	/// Filled by the raycast each frame and read only inside the hit branch of Update.
	/// </summary>
	RaycastHit Hit;
	GameObject magnifier;
	public Texture2D questionmarkTexture, magnifierTexture, lightbulb, arrowTexture;
	public Color32 ReturnColor1, ReturnColor2;
	public Color32 HighlightColor1, HighlightColor2, HighlightColor3;
	bool lidOpen;
	/// <summary>
	/// lidGO is the object rotated open in Start, while lid is the one whose collider, color and
	/// audio are used.
	/// </summary>
	public GameObject chest, lid, lidGO, key, Sphere10, Sphere9, Sphere8, Sphere7, Sphere6, Sphere5, Sphere4, Sphere3, Sphere2, Sphere1;
	GameObject LidAnim;

	public ParticleSystem Book1Explorer, PickaxeExplorer, PotionExplorer, PotExplorer, CoinExplorer, SkullExplorer, GlobeExplorer, TesttubesExplorer, SackExplorer, BootsExplorer;
	public ParticleSystem keyPS, notePS;
	int layerMask;
	public Mod1QandAScript mod1QandA;
	public GameObject questioncount;
	/// <summary>
	/// Static, so its value is shared by every instance; it is set once the lid is looked at after
	/// the key has been clicked.
	/// </summary>
	public  static bool chesttriggered;
	/// <summary>
	/// Holds the current warning instance; Update's miss branch destroys it and clears
	/// warningactive.
	/// </summary>
	public GameObject go;
	/// <summary>
	/// Keeps Announcement from instantiating a second warning while one is already shown.
	/// </summary>
	public bool warningactive;
	public StudentCard studentcard;
	GameObject studentnote;
	Music musicstuff;
	
	void Start () {
		magnifier = GameObject.Find("GUIMagnifier");
		studentnote = GameObject.Find("StudentNote");
		LidAnim = GameObject.Find ("GOforLid");
		// Unity layer masks are bit fields, so 512 (1 << 9) limits the raycast to layer 9 only.
		layerMask = 512;
		
		// Only the presence of each key is checked, not its value; a found key marks that question
		// done so Update no longer highlights its object.
		if (PlayerPrefs.HasKey("Mod1Book1")) 
		{
			mod1QandA.book1Done = true;
		}
		if (PlayerPrefs.HasKey("Mod1Skull")) 
		{
			mod1QandA.skullDone = true;
		}
		if (PlayerPrefs.HasKey("Mod1Pickaxe")) 
		{
			mod1QandA.axeDone = true;
		}
		if (PlayerPrefs.HasKey("Mod1Globe")) 
		{
			mod1QandA.globeDone = true;
		}
		if (PlayerPrefs.HasKey("Mod1Potion")) 
		{
			mod1QandA.potionDone = true;
		}
		if (PlayerPrefs.HasKey("Mod1Tubes")) 
		{
			mod1QandA.tubesDone = true;
		}
		
		if (PlayerPrefs.HasKey("Mod1Pot")) 
		{
			mod1QandA.potDone = true;
		}
		if (PlayerPrefs.HasKey("Mod1Coins")) 
		{
			mod1QandA.coinsDone = true;
		}
		if (PlayerPrefs.HasKey("Mod1Sack")) 
		{
			mod1QandA.sackDone = true;
		}
		if (PlayerPrefs.HasKey("Mod1Boots")) 
		{
			mod1QandA.bootsDone = true;
		}

		// A saved "Chest" key means the lid was opened earlier. The lid is posed at 45 degrees and
		// its collider is turned off so rays pass through it, matching the state after the click
		// in Update.
		if (PlayerPrefs.HasKey("Chest")) 
		{
			lidGO.transform.localRotation = Quaternion.Euler (45,0,0);
			lid.collider.enabled = false;
		}

		// Restores the answered count into both the label and mod1QandA, e.g. a stored 4 shows "4
		// of 10 questions answered in this module".
		if (PlayerPrefs.HasKey("Mod1QCount")) 
		{
			int counter =(PlayerPrefs.GetInt("Mod1QCount"));
			
			questioncount.GetComponent<GUIText>().text = counter + " of 10 questions answered in this module";
			questioncount.SetActive(true);
			mod1QandA.Mod1qcount = counter;
		}
	}
	
	void Update () 
	{
		//Raycast for questions 1 - 10. Chest is 11 and on end, this is questions 1-10
		if (Physics.Raycast (transform.position, transform.forward, out Hit, 1.2f, layerMask)) //anything further than 1.2 units away ignored
		{
			// Each question block compares the exact, case-sensitive collider name and skips
			// objects already done. Passing the name through WhichObject and setting inzoneMod1 is
			// how the Q&A script learns which question to offer.
			if (Hit.collider.gameObject.name == "book1" && !mod1QandA.book1Done) 
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				Book1Explorer.Play();
				mod1QandA.WhichObject = Hit.collider.gameObject.name;
				Mod1QandAScript.inzoneMod1 = true;
			}
			if (Hit.collider.gameObject.name == "skull" && !mod1QandA.skullDone) 
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				SkullExplorer.Play();
				mod1QandA.WhichObject = Hit.collider.gameObject.name;
				Mod1QandAScript.inzoneMod1 = true;
			}
			if (Hit.collider.gameObject.name == "globe" && !mod1QandA.globeDone) 
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				GlobeExplorer.Play();
				mod1QandA.WhichObject = Hit.collider.gameObject.name;
				Mod1QandAScript.inzoneMod1 = true;
			}
			if (Hit.collider.gameObject.name == "Pickaxe" && !mod1QandA.axeDone) 
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				PickaxeExplorer.Play();
				mod1QandA.WhichObject = Hit.collider.gameObject.name;
				Mod1QandAScript.inzoneMod1 = true;
			}
			if (Hit.collider.gameObject.name == "PotionGreen2" && !mod1QandA.potionDone) 
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				PotionExplorer.Play();
				mod1QandA.WhichObject = Hit.collider.gameObject.name;
				Mod1QandAScript.inzoneMod1 = true;
			}
			if (Hit.collider.gameObject.name == "testTubes1" && !mod1QandA.tubesDone) 
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				TesttubesExplorer.Play();
				mod1QandA.WhichObject = Hit.collider.gameObject.name;
				Mod1QandAScript.inzoneMod1 = true;
			}
			if (Hit.collider.gameObject.name == "CookingPot" && !mod1QandA.potDone) 
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				PotExplorer.Play();
				mod1QandA.WhichObject = Hit.collider.gameObject.name;
				Mod1QandAScript.inzoneMod1 = true;
			}
			if (Hit.collider.gameObject.name == "CoinStack" && !mod1QandA.coinsDone) 
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				CoinExplorer.Play();
				mod1QandA.WhichObject = Hit.collider.gameObject.name;				Mod1QandAScript.inzoneMod1 = true;
			}
			if (Hit.collider.gameObject.name == "sack1" && !mod1QandA.sackDone) 
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				SackExplorer.Play();
				mod1QandA.WhichObject = Hit.collider.gameObject.name;
				Mod1QandAScript.inzoneMod1 = true;
			}
			if (Hit.collider.gameObject.name == "boots" && !mod1QandA.bootsDone) 
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				BootsExplorer.Play();
				mod1QandA.WhichObject = Hit.collider.gameObject.name;
				Mod1QandAScript.inzoneMod1 = true;
			}
			
			// The three branches split on key state. If the key was collected but not yet clicked,
			// a hint is shown; if it was not collected, a different hint is shown. The third
			// branch can only run when keyDone and keyClicked are both true.
			if (Hit.collider.gameObject.name == "lid") 
			{
				Hit.collider.gameObject.renderer.material.color = HighlightColor1;
				if (!General.keyClicked && General.keyDone) 
				{
					Announcement(true);
				}
				else if (!General.keyDone) 
				{
					Announcement(false);
				}
				else if (General.keyClicked) 
				{
					chesttriggered = true;
					PlayerPrefs.SetString("Chesttriggered", "true");
					magnifier.guiTexture.texture = arrowTexture; 
					// GetButtonDown is true only in the frame the button is pressed, so one click
					// starts the animation once.
					if (Input.GetButtonDown ("Fire1")) 
					{
						LidAnim.animation.Play ("openbox");
						PlayerPrefs.SetString("Chest", "open");
						// Disabling the collider stops later rays from hitting the lid, so this
						// block cannot run again. The saved "Chest" key restores the same state in
						// Start.
						Hit.collider.GetComponent<Collider>().enabled = false;
						// Restores the lid's color directly, because the highlight set above would
						// otherwise stay on it.
						lid.renderer.material.color = ReturnColor1;
						if (!OpeningSceneSetup.sfxOff) lid.audio.Play ();
					}
				}
			}
			
			// The keyDone guard, not the hidden renderer, is what stops further handling, since
			// the key's collider stays active after pickup.
			if (Hit.collider.gameObject.name == "Key" && !General.keyDone) 
			{
				Hit.collider.gameObject.renderer.material.color = HighlightColor1;
				keyPS.Play();
				
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.GetComponent<AddToJournal>().AddKeyToJournal();
					General.keyDone = true;
					PlayerPrefs.SetString("key", "done");
					Hit.collider.gameObject.renderer.enabled = false;
					keyPS.Stop();
				}
			}
			
			if (Hit.collider.gameObject.name == "StudentNote") 
			{
				notePS.Play();
				// The isPlaying check stops a click from restarting the note while its audio is
				// still playing. The music player is looked up by name on each such click.
				if (Input.GetButtonDown ("Fire1") && !studentnote.audio.isPlaying)
				{
					musicstuff = GameObject.Find("MusicPlayer").GetComponent<Music>();
					musicstuff.PlayNote();
					studentcard.Card("nerdmale");
					studentcard.TurnOnCC();
				}
			}
			
			// south wall dialogue control triggers
			if (Hit.collider.gameObject.name == "Sphere10") 
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if (Hit.collider.gameObject.name == "Sphere9") 
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if (Hit.collider.gameObject.name == "Sphere8") 
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if (Hit.collider.gameObject.name == "Sphere7") 
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if (Hit.collider.gameObject.name == "Sphere6") 
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if (Hit.collider.gameObject.name == "Sphere5") 
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if (Hit.collider.gameObject.name == "Sphere4") 
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if (Hit.collider.gameObject.name == "Sphere3") 
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if (Hit.collider.gameObject.name == "Sphere2") 
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if (Hit.collider.gameObject.name == "Sphere1") 
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			
		}
		//Reset everything after highlighting
		else 
		{
			// The reset runs only on frames when the ray hits nothing. Looking from one object
			// straight to another without a gap does not clear the first object's highlight or
			// particles.
			magnifier.guiTexture.texture = magnifierTexture;
			lid.renderer.material.color = ReturnColor1;
			key.renderer.material.color = ReturnColor1;
			
			// Blue is the spheres' resting color that HighlightColor3 replaces while one is in
			// view.
			Sphere10.renderer.material.color = Color.blue;
			Sphere9.renderer.material.color = Color.blue;
			Sphere8.renderer.material.color = Color.blue;
			Sphere7.renderer.material.color = Color.blue;
			Sphere6.renderer.material.color = Color.blue;
			Sphere5.renderer.material.color = Color.blue;
			Sphere4.renderer.material.color = Color.blue;
			Sphere3.renderer.material.color = Color.blue;
			Sphere2.renderer.material.color = Color.blue;
			Sphere1.renderer.material.color = Color.blue;
			
			// Clearing both static flags tells the Q&A script the player has looked away from any
			// question object.
			Mod1QandAScript.inzoneMod1 = false;
			Mod1QandAScript.doingquestionMod1 = false;
			PickaxeExplorer.Stop();
			Book1Explorer.Stop();
			PotionExplorer.Stop();
			PotExplorer.Stop();
			CoinExplorer.Stop();
			SkullExplorer.Stop();
			GlobeExplorer.Stop();
			TesttubesExplorer.Stop();
			SackExplorer.Stop();
			BootsExplorer.Stop();
			keyPS.Stop();
			notePS.Stop();
			
			// Clearing warningactive here is what lets Announcement create a fresh warning the
			// next time the lid is in view.
			if(go != null) 
			{
				Destroy(go);
				warningactive = false;
			}
		}
	}

	/// <summary>
	/// Called every frame the lid is in view, but it only instantiates once until the miss branch
	/// destroys the warning. hasKey picks the message and layout.
	/// </summary>
	public void Announcement(bool hasKey)
	{	
		if (!warningactive)
		{
			// Loads the "GUIWarning" prefab from a Resources folder and clones it; the as cast
			// yields null if the loaded asset is not a GameObject.
			go = Instantiate(Resources.Load("GUIWarning")) as GameObject;
			if (hasKey)
			{	
				// The longer hint needs a wider background and a further left text offset. The
				// false case keeps the prefab's own background inset.
				go.transform.Find("WarningBG").GetComponent<GUITexture>().pixelInset= new Rect(-250,-23,540,25);
				go.transform.Find("WarningText").GetComponent<GUIText>().pixelOffset = new Vector2(-215,0);
				go.transform.Find("WarningText").GetComponent<GUIText>().text = "Since you're here, get the key in your travel belt to unlock the chest";
				go.name = "KeyGO";
			}
			if (!hasKey)
			{
				go.transform.Find("WarningText").GetComponent<GUIText>().pixelOffset = new Vector2(-140,0);
				go.transform.Find("WarningText").GetComponent<GUIText>().text = "There's a key nearby to unlock this chest";
			}
			warningactive = true;
		}
	}
}
