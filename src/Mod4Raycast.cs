using UnityEngine;

/// <summary>
/// Module 4's (the alpine module's) raycaster, as Mod1Raycast to Mod3Raycast are for theirs. Each
/// frame a short ray from this object's forward direction picks what the player looks at, by name,
/// so scene object names must match the strings below exactly.
/// </summary>
public class Mod4Raycast : MonoBehaviour {
	private int layerMask;
	private RaycastHit Hit;
	private GameObject magnifier;
	
	public Texture2D questionmarkTexture;
	public Texture2D magnifierTexture;
	public Texture2D lightbulb;
	
	public Color32 HighlightColor3;
	
	public ParticleSystem mushroomsAlpine;
	public ParticleSystem conifer1Alpine;
	public ParticleSystem conifer2Alpine;
	public ParticleSystem snowAlpine;
	public ParticleSystem cushionplantAlpine;
	public ParticleSystem blueflowersAlpine;
	public ParticleSystem dungAlpine;
	public ParticleSystem conifer3Alpine;
	public ParticleSystem cowparsnipAlpine;
	public ParticleSystem lichenAlpine;
	
	public Mod4QandAScript mod4QandA;
	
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
	
	public GameObject questioncount;
	
	// Use this for initialization
	void Start () 
	{
		magnifier = GameObject.Find("GUIMagnifier");
		// Only colliders on layer 9 are tested.
		layerMask = (1 << 9);
		
		// Restores finished questions from the keys Mod4QandAScript writes when a question opens.
		// Only the key's presence counts, not its stored value.
		if (PlayerPrefs.HasKey("Mod4Mushrooms"))
		{
			mod4QandA.mushroomsDone = true;
		}
		if (PlayerPrefs.HasKey("Mod4Conifer1"))
		{
			mod4QandA.conifer1Done = true;
		}
		if (PlayerPrefs.HasKey("Mod4Conifer2"))
		{
			mod4QandA.conifer2Done = true;
		}
		if (PlayerPrefs.HasKey("Mod4Snow"))
		{
			mod4QandA.snowDone = true;
		}
		if (PlayerPrefs.HasKey("Mod4Cushionplant"))
		{
			mod4QandA.cushionplantDone = true;
		}
		if (PlayerPrefs.HasKey("Mod4Blueflowers"))
		{
			mod4QandA.blueflowersDone = true;
		}
		if (PlayerPrefs.HasKey("Mod4Dung"))
		{
			mod4QandA.dungDone = true;
		}
		if (PlayerPrefs.HasKey("Mod4Conifer3"))
		{
			mod4QandA.conifer3Done = true;
		}
		if (PlayerPrefs.HasKey("Mod4Cowparsnip"))
		{
			mod4QandA.cowparsnipDone = true;
		}
		if (PlayerPrefs.HasKey("Mod4Lichen"))
		{
			mod4QandA.lichenDone = true;
		}
		// When no count is saved, the counter text stays as it is and Mod4qcount keeps its value.
		if (PlayerPrefs.HasKey("Mod4QCount"))
		{
			int qcount = PlayerPrefs.GetInt("Mod4QCount");
			questioncount.guiText.text = qcount.ToString() + " of 10 questions answered in this module";
			questioncount.SetActive(true);
			mod4QandA.Mod4qcount = qcount;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The ray reaches 2 units, so the player must stand close.
		if (Physics.Raycast (transform.position, transform.forward, out Hit, 2, layerMask)) 
		{
			// A done object gets no question mark and no question zone, so an answered question
			// cannot be opened again. WhichObject is the scene name GoToNextQuestion maps to a line.
			if (Hit.collider.gameObject.name == "mushrooms" && !mod4QandA.mushroomsDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				mushroomsAlpine.Play();
				mod4QandA.WhichObject = Hit.collider.gameObject.name;
				Mod4QandAScript.inzoneMod4 = true;
			}
			if (Hit.collider.gameObject.name == "conifer1" && !mod4QandA.conifer1Done)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				conifer1Alpine.Play();
				mod4QandA.WhichObject = Hit.collider.gameObject.name;
				Mod4QandAScript.inzoneMod4 = true;
			}
			if (Hit.collider.gameObject.name == "conifer2" && !mod4QandA.conifer2Done)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				conifer2Alpine.Play();
				mod4QandA.WhichObject = Hit.collider.gameObject.name;
				Mod4QandAScript.inzoneMod4 = true;
			}
			if (Hit.collider.gameObject.name == "snow" && !mod4QandA.snowDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				snowAlpine.Play();
				mod4QandA.WhichObject = Hit.collider.gameObject.name;
				Mod4QandAScript.inzoneMod4 = true;
			}
			if (Hit.collider.gameObject.name == "Cushionplant" && !mod4QandA.cushionplantDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				cushionplantAlpine.Play();
				mod4QandA.WhichObject = Hit.collider.gameObject.name;
				Mod4QandAScript.inzoneMod4 = true;
			}
			if (Hit.collider.gameObject.name == "blueflowers" && !mod4QandA.blueflowersDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				blueflowersAlpine.Play();
				mod4QandA.WhichObject = Hit.collider.gameObject.name;
				Mod4QandAScript.inzoneMod4 = true;
			}
			if (Hit.collider.gameObject.name == "Dung" && !mod4QandA.dungDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				dungAlpine.Play();
				mod4QandA.WhichObject = Hit.collider.gameObject.name;
				Mod4QandAScript.inzoneMod4 = true;
			}
			if (Hit.collider.gameObject.name == "conifer3" && !mod4QandA.conifer3Done)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				conifer3Alpine.Play();
				mod4QandA.WhichObject = Hit.collider.gameObject.name;
				Mod4QandAScript.inzoneMod4 = true;
			}
			if (Hit.collider.gameObject.name == "cowparsnip" && !mod4QandA.cowparsnipDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				cowparsnipAlpine.Play();
				mod4QandA.WhichObject = Hit.collider.gameObject.name;
				Mod4QandAScript.inzoneMod4 = true;
			}
			if (Hit.collider.gameObject.name == "lichen" && !mod4QandA.lichenDone)
			{
				magnifier.guiTexture.texture = questionmarkTexture;
				lichenAlpine.Play();
				mod4QandA.WhichObject = Hit.collider.gameObject.name;
				Mod4QandAScript.inzoneMod4 = true;
			}
			
			// Each hint sphere shows the lightbulb cursor and highlight. A click calls TurnOnText on
			// that sphere, so every sphere needs that component.
			if (Hit.collider.gameObject.name == "Sphere10" || Hit.collider.gameObject.name == "Sphere9"
				|| Hit.collider.gameObject.name == "Sphere8" || Hit.collider.gameObject.name == "Sphere7"
				|| Hit.collider.gameObject.name == "Sphere6" || Hit.collider.gameObject.name == "Sphere5"
				|| Hit.collider.gameObject.name == "Sphere4" || Hit.collider.gameObject.name == "Sphere3"
				|| Hit.collider.gameObject.name == "Sphere2" || Hit.collider.gameObject.name == "Sphere1")
			{
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if (Input.GetButtonDown("Fire1"))
				{
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}
			}
		}
		else
		{
			magnifier.guiTexture.texture = magnifierTexture;
			mushroomsAlpine.Stop();
			conifer1Alpine.Stop();
			conifer2Alpine.Stop();
			snowAlpine.Stop();
			cushionplantAlpine.Stop();
			blueflowersAlpine.Stop();
			dungAlpine.Stop();
			conifer3Alpine.Stop();
			cowparsnipAlpine.Stop();
			lichenAlpine.Stop();
			Mod4QandAScript.inzoneMod4 = false;
			// As in the other modules, looking away also ends a question in progress.
			Mod4QandAScript.doingquestionMod4 = false;
			// Spheres return to plain blue.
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
