/*
 * Turns this object's forward view into a short-range gaze picker for a module with ten quiz
 * objects, an arrowhead, a mat and ten spheres. Start restores saved progress from PlayerPrefs
 * into the shared Mod3QandAScript instance. Each frame, Update casts a 2-unit ray on layer 9 and
 * branches on the hit object's name. Quiz objects that are not yet done show a question mark, play
 * their particle effect and record the object for the question script. The arrowhead and spheres
 * react to Fire1 clicks. A miss resets the cursor, stops effects and restores colours.
 */
using UnityEngine;

public class Mod3Raycast : MonoBehaviour {
	/// <summary>
	/// Bitmask passed to Physics.Raycast; set once in Start so that only layer 9 colliders can be
	/// hit.
	/// </summary>
	private int layerMask;
	/// <summary>
	/// Filled by the raycast every frame and read only within the same Update call.
	/// </summary>
	private RaycastHit Hit;
	/// <summary>
	/// Found by name in Start; its GUITexture is swapped among the question mark, lightbulb and
	/// magnifier textures as the cursor state.
	/// </summary>
	private GameObject magnifier;
	
	public Texture2D questionmarkTexture;
	public Texture2D magnifierTexture;
	public Texture2D lightbulb;
	
	public Color32 ReturnColor1;
	public Color32 ReturnColor2;
	public Color32 HighlightColor1;
	public Color32 HighlightColor2;
	public Color32 HighlightColor3;
	
	public ParticleSystem clotheslineCastle;
	public ParticleSystem mandrakeCastle;
	public ParticleSystem grainCastle;
	public ParticleSystem arrowrootCastle;
	public ParticleSystem potparselyCastle;
	public ParticleSystem treeCastle;
	public ParticleSystem fireCastle;
	public ParticleSystem onionsCastle;
	public ParticleSystem carrotsCastle;
	public ParticleSystem oatmealCastle;
	
	public Mod3QandAScript mod3QandA;
	
	public ParticleSystem ArrowPS;
	public GameObject Arrow;
	/// <summary>
	/// Static so it can be read without a reference to this component; this class sets it true once
	/// the mat is looked at after General.arrowClicked, and never clears it.
	/// </summary>
	public static bool arrowtriggered;
	
	public GameObject go;
	private bool warningactive = false;
	public GameObject mat;
	
	public GameObject Sphere10;
	public GameObject Sphere9;
	public GameObject Sphere8;
	public GameObject Sphere7;
	public GameObject Sphere6;
	public GameObject Sphere5;
	public GameObject Sphere4;
	public GameObject Sphere3;
	public GameObject Sphere2;
	public GameObject Sphere1;
	
	public UsingArrowInventory usingarrowinventory;
	
	public GameObject questioncount;
	// Use this for initialization
	void Start () 
	{
		magnifier = GameObject.Find("GUIMagnifier");
		// 1 << 9 equals 512, a mask with only bit 9 set, so the ray ignores every other layer.
		layerMask = (1 << 9);
		
		// Only the presence of each key is tested, not its stored value, so any saved value marks
		// that item as done.
		if (PlayerPrefs.HasKey("Mod3Clothesline"))
		{
			mod3QandA.clotheslineDone = true;
		}
		if (PlayerPrefs.HasKey("Mod3Mandrake"))
		{
			mod3QandA.mandrakeDone = true;
		}
		if (PlayerPrefs.HasKey("Mod3Grain"))
		{
			mod3QandA.grainDone = true;
		}
		if (PlayerPrefs.HasKey("Mod3Arrowroot"))
		{
			mod3QandA.arrowDone = true;
		}
		if (PlayerPrefs.HasKey("Mod3Parsely"))
		{
			mod3QandA.potparselyDone = true;
		}
		// The garlic key marks garlicDone, which Update checks for the object named
		// BatTreeCollider.
		if (PlayerPrefs.HasKey("Mod3Garlic"))
		{
			mod3QandA.garlicDone = true;
		}
		if (PlayerPrefs.HasKey("Mod3Fire"))
		{
			mod3QandA.fireDone = true;
		}
		if (PlayerPrefs.HasKey("Mod3Onions"))
		{
			mod3QandA.onionsDone = true;
		}
		if (PlayerPrefs.HasKey("Mod3Carrots"))
		{
			mod3QandA.carrotsDone = true;
		}
		if (PlayerPrefs.HasKey("Mod3Oatmeal"))
		{
			mod3QandA.oatmealDone = true;
		}
		// If the key is absent, the counter object keeps the active state it had in the scene and
		// Mod3qcount is left as it was.
		if (PlayerPrefs.HasKey("Mod3QCount"))
		{
			// For example, a stored 4 shows "4 of 10 questions answered in this module" and sets
			// Mod3qcount to 4.
			int qcount = PlayerPrefs.GetInt("Mod3QCount");
			questioncount.guiText.text = qcount.ToString() + " of 10 questions answered in this module";
			questioncount.SetActive(true);
			mod3QandA.Mod3qcount = qcount;
		}
	}	
	// Update is called once per frame
	void Update () 
	{
		// The ray starts at this transform and points along its forward axis, with a length of 2
		// units. All the name checks below depend on the hit object's exact GameObject name.
		if (Physics.Raycast (transform.position, transform.forward, out Hit, 2, layerMask)) 
		{
			// Each quiz branch runs only while its done flag is false, so finished objects no
			// longer show the question mark or play their effect. WhichObject and inzoneMod3 tell
			// the question script which object is being looked at.
			if (Hit.collider.gameObject.name == "ClothesLine" & !mod3QandA.clotheslineDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				clotheslineCastle.Play();
				mod3QandA.WhichObject = Hit.collider.gameObject.name;
				Mod3QandAScript.inzoneMod3 = true;
			}
			if (Hit.collider.gameObject.name == "Mandrake" & !mod3QandA.mandrakeDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				mandrakeCastle.Play();
				mod3QandA.WhichObject = Hit.collider.gameObject.name;
				Mod3QandAScript.inzoneMod3 = true;
			}
			if (Hit.collider.gameObject.name == "Grain" & !mod3QandA.grainDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				grainCastle.Play();
				mod3QandA.WhichObject = Hit.collider.gameObject.name;
				Mod3QandAScript.inzoneMod3 = true;
			}
			// Arrowroot uses mod3QandA.arrowDone, a flag separate from the General.arrowDone
			// checked for the arrowhead below.
			if (Hit.collider.gameObject.name == "Arrowroot" & !mod3QandA.arrowDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				arrowrootCastle.Play();
				mod3QandA.WhichObject = Hit.collider.gameObject.name;
				Mod3QandAScript.inzoneMod3 = true;
			}
			if (Hit.collider.gameObject.name == "Potparsely" & !mod3QandA.potparselyDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				potparselyCastle.Play();
				mod3QandA.WhichObject = Hit.collider.gameObject.name;
				Mod3QandAScript.inzoneMod3 = true;
			}
			if (Hit.collider.gameObject.name == "BatTreeCollider" & !mod3QandA.garlicDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				treeCastle.Play();
				mod3QandA.WhichObject = Hit.collider.gameObject.name;
				Mod3QandAScript.inzoneMod3 = true;
			}
			if (Hit.collider.gameObject.name == "Campfire" & !mod3QandA.fireDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				fireCastle.Play();
				mod3QandA.WhichObject = Hit.collider.gameObject.name;
				Mod3QandAScript.inzoneMod3 = true;
			}
			if (Hit.collider.gameObject.name == "Onions" & !mod3QandA.onionsDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				onionsCastle.Play();
				mod3QandA.WhichObject = Hit.collider.gameObject.name;
				Mod3QandAScript.inzoneMod3 = true;
			}
			if (Hit.collider.gameObject.name == "Carrots" & !mod3QandA.carrotsDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				carrotsCastle.Play();
				mod3QandA.WhichObject = Hit.collider.gameObject.name;
				Mod3QandAScript.inzoneMod3 = true;
			}
			if (Hit.collider.gameObject.name == "Oatmeal" & !mod3QandA.oatmealDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				oatmealCastle.Play();
				mod3QandA.WhichObject = Hit.collider.gameObject.name;
				Mod3QandAScript.inzoneMod3 = true;
			}	
			// Once the arrowhead has been collected, General.arrowDone stops this branch from
			// running again.
			if(Hit.collider.gameObject.name == "ArrowOnDeck1" & !General.arrowDone)
			{
				Hit.collider.gameObject.renderer.material.color = HighlightColor1;
				ArrowPS.Play();
				// GetButtonDown is true only on the frame the button goes down, so holding Fire1
				// adds the arrowhead once.
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.GetComponent<AddToJournal>().AddArrowheadToJournal();
					General.arrowDone = true;
					// Saves progress under the "arrowhead" key. Hiding the renderer leaves the
					// collider in place, but the branch is now skipped because of the flag.
					PlayerPrefs.SetString("arrowhead", "done" );
					Hit.collider.gameObject.renderer.enabled=false;
					ArrowPS.Stop();
				}
			}
			if (Hit.collider.gameObject.name == "mat")
			{
				mat.renderer.material.color = HighlightColor1;
				
				// Looking at the mat only sets the trigger once General.arrowClicked is already
				// true. Until then it only highlights the mat.
				if(General.arrowClicked)
				{
					arrowtriggered = true;
				}
			}
			// The ten sphere branches are identical apart from the name: show the lightbulb
			// cursor, highlight the sphere, and on a Fire1 click call Receiving on its TurnOnText
			// component.
			if(Hit.collider.gameObject.name == "Sphere10")
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if(Hit.collider.gameObject.name == "Sphere9")
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if(Hit.collider.gameObject.name == "Sphere8")
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if(Hit.collider.gameObject.name == "Sphere7")
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if(Hit.collider.gameObject.name == "Sphere6")
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if(Hit.collider.gameObject.name == "Sphere5")
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if(Hit.collider.gameObject.name == "Sphere4")
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if(Hit.collider.gameObject.name == "Sphere3")
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if(Hit.collider.gameObject.name == "Sphere2")
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
			if(Hit.collider.gameObject.name == "Sphere1")
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
		}
		else
		{
			// Resets run only when the ray hits nothing within 2 units. Turning straight from one
			// layer-9 object to another keeps earlier highlights and running effects until the ray
			// next misses.
			magnifier.guiTexture.texture = magnifierTexture;
			clotheslineCastle.Stop();
			mandrakeCastle.Stop();
			grainCastle.Stop();
			arrowrootCastle.Stop();
			potparselyCastle.Stop();
			treeCastle.Stop();
			fireCastle.Stop();
			onionsCastle.Stop();
			carrotsCastle.Stop();
			oatmealCastle.Stop();
			ArrowPS.Stop();
			Arrow.renderer.material.color = ReturnColor1;
			// Clearing inzoneMod3 and doingquestionMod3 each miss frame ends the quiz-zone state
			// as soon as the player looks away.
			Mod3QandAScript.inzoneMod3 = false;
			Mod3QandAScript.doingquestionMod3 = false;
			mat.renderer.material.color = ReturnColor1;
			// Spheres go back to the fixed Color.blue rather than a ReturnColor field.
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
		}
		
	}
}
