/*
 * Each frame, casts a short ray forward from this object against layer 9 and reacts to whatever it
 * hits. An unanswered question object gets a question-mark cursor and a particle effect, and its
 * name is handed to Mod2QandAScript as the current target. The Tablet and the Sphere objects are
 * highlighted and respond to Fire1. Start must restore completed questions and the answered count
 * from PlayerPrefs before Update uses them. When the ray hits nothing, Update resets the cursor,
 * stops the effects, clears the static question flags, restores colors and destroys any warning
 * that Announcement created.
 */
using UnityEngine;

 
/// <summary>
/// Unity adds an AudioSource to the object when this component is added, if one is not already
/// there.
/// </summary>
[RequireComponent (typeof (AudioSource))]
public class Mod2Raycast : MonoBehaviour {
	
	/// <summary>
	/// Filled by Physics.Raycast in Update and read only when that call returns true.
	/// </summary>
	private RaycastHit Hit;
	private	GameObject magnifier;
	public Texture2D questionmarkTexture;
	public Texture2D magnifierTexture;
	public Texture2D lightbulb;
	public Color32 ReturnColor1;
	public Color32 ReturnColor2;
	public Mod2QandAScript mod2QandA;
	/// <summary>
	/// Set in Start to 1 &lt;&lt; 9 (512), so the ray only sees colliders on layer 9.
	/// </summary>
	private int layerMask;
	public Color32 HighlightColor1;
	public Color32 HighlightColor2;
	public Color32 HighlightColor3;
	public ParticleSystem AloeCactus;
	public ParticleSystem WellCactus;
	public ParticleSystem Cactus1Cactus;
	public ParticleSystem YuccaCactus;
	public ParticleSystem BarrelCactus;
	public ParticleSystem SkullCactus;
	public ParticleSystem TumbleweedCactus;
	public ParticleSystem SagebrushCactus;
	public ParticleSystem CampfireCactus;
	public ParticleSystem Cactus2Cactus;
	public ParticleSystem fireMod2;
	public ParticleSystem smokeMod2;
	public ParticleSystem tabletPS;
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
	/// <summary>
	/// The warning object built by Announcement. It is non-null while a warning is on screen and is
	/// destroyed the first frame the ray hits nothing.
	/// </summary>
	public GameObject go;
	public HomeBaseRaycast HBRaycast;
	/// <summary>
	/// Stops Announcement from building a second warning while the ray stays on the campfire. It is
	/// cleared together with the destruction of go.
	/// </summary>
	private bool warningactive = false;
	public GameObject matchbox;
	public GameObject questioncount;
	/// <summary>
	/// Static and also written to PlayerPrefs as "Firetriggered" when the campfire is lit.
	/// </summary>
	public static bool firetriggered = false;
	/// <summary>
	/// Renderers under the campfire collider, cached on a hit so the miss branch can restore their
	/// color. A null value means there is nothing to restore.
	/// </summary>
	private Renderer[] campfirRend;
	public StudentCard studentcard;
	private Music musicstuff;
	private GameObject tablet;

	// Use this for initialization
	void Start () {
		// GameObject.Find returns null when no active object has that name. Update dereferences
		// magnifier every frame and tablet on every miss, so both objects must be active in the
		// scene at start.
		magnifier = GameObject.Find("GUIMagnifier");		
		tablet = GameObject.Find("Tablet");
		layerMask = 1 << 9;

		// Only the presence of each key matters; its value is never read. A key marks its question
		// done, so Update never offers it again.
		if (PlayerPrefs.HasKey("Mod2Aloe")){
			mod2QandA.AloeDone = true;
		}
		if (PlayerPrefs.HasKey("Mod2Well")){
			mod2QandA.WellDone = true;
		}
		if (PlayerPrefs.HasKey("Mod2CactusQ1")){
			mod2QandA.Cactus1Done = true;
		}
		if (PlayerPrefs.HasKey("Mod2Yucca")){
			mod2QandA.YuccaDone = true;			
		}
		if (PlayerPrefs.HasKey("Mod2Barrel")){
			mod2QandA.BarrelDone = true;			
		}
		if (PlayerPrefs.HasKey("Mod2Skull")){
			mod2QandA.SkullDone = true;			
		}
		if (PlayerPrefs.HasKey("Mod2Tumbleweed")){
			mod2QandA.TumbleweedDone = true;			
		}
		if (PlayerPrefs.HasKey("Mod2Sagebrush")){
			mod2QandA.SagebrushDone = true;			
		}
		if (PlayerPrefs.HasKey("Mod2Campfire")){
			mod2QandA.CampfireDone = true;			
		}
		if (PlayerPrefs.HasKey("Mod2CactusQ2")){
			mod2QandA.Cactus2Done = true;			
		}
		// For example, a stored 3 shows "3 of 10 questions answered in this module" and seeds
		// Mod2qcount with 3. Without the key, the label keeps its scene state and the count keeps
		// its default.
		if (PlayerPrefs.HasKey("Mod2QCount")){
			int qcount = PlayerPrefs.GetInt("Mod2QCount");
			questioncount.GetComponent<GUIText>().text = (qcount.ToString() + " of 10 questions answered in this module");
			questioncount.SetActive(true);
			mod2QandA.Mod2qcount = qcount;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// The ray is 2 world units long, starting at this transform's position along its forward
		// axis.
		if (Physics.Raycast(transform.position, transform.forward, out Hit, 2, layerMask)) {
			// These are separate ifs matched on the exact collider name. Hitting an
			// already-answered object changes nothing, so the cursor keeps whatever texture it
			// last had.
			if(Hit.collider.gameObject.name == "Aloe" && mod2QandA.AloeDone == false) {
				magnifier.guiTexture.texture = questionmarkTexture;
				AloeCactus.Play();
						// Mod2QandAScript identifies the question by this name string. Setting the
						// static inzoneMod2 flag marks that a question can be asked.
						mod2QandA.WhichObject = Hit.collider.gameObject.name;
					Mod2QandAScript.inzoneMod2 = true;
			}
			if(Hit.collider.gameObject.name == "Well" && mod2QandA.WellDone == false) {
				magnifier.guiTexture.texture = questionmarkTexture;
				WellCactus.Play();
						mod2QandA.WhichObject = Hit.collider.gameObject.name;
					Mod2QandAScript.inzoneMod2 = true;
			}
			if(Hit.collider.gameObject.name == "CactusQ1" && mod2QandA.Cactus1Done == false) {
				magnifier.guiTexture.texture = questionmarkTexture;
				Cactus1Cactus.Play();
						mod2QandA.WhichObject = Hit.collider.gameObject.name;
					Mod2QandAScript.inzoneMod2 = true;
			}
			if(Hit.collider.gameObject.name == "Yucca" && mod2QandA.YuccaDone == false) {
				magnifier.guiTexture.texture = questionmarkTexture;
				YuccaCactus.Play();
						mod2QandA.WhichObject = Hit.collider.gameObject.name;
					Mod2QandAScript.inzoneMod2 = true;
			}
			if(Hit.collider.gameObject.name == "Barrel" && mod2QandA.BarrelDone == false) {
				magnifier.guiTexture.texture = questionmarkTexture;
				BarrelCactus.Play();
						mod2QandA.WhichObject = Hit.collider.gameObject.name;
					Mod2QandAScript.inzoneMod2 = true;
			}
			if(Hit.collider.gameObject.name == "Skull" && mod2QandA.SkullDone == false) {
				magnifier.guiTexture.texture = questionmarkTexture;
				SkullCactus.Play();
						mod2QandA.WhichObject = Hit.collider.gameObject.name;
					Mod2QandAScript.inzoneMod2 = true;
			}
			if(Hit.collider.gameObject.name == "Tumbleweed" && mod2QandA.TumbleweedDone == false) {
				magnifier.guiTexture.texture = questionmarkTexture;
				TumbleweedCactus.Play();
						mod2QandA.WhichObject = Hit.collider.gameObject.name;
					Mod2QandAScript.inzoneMod2 = true;
			}
			if(Hit.collider.gameObject.name == "Sagebrush" && mod2QandA.SagebrushDone == false) {
				magnifier.guiTexture.texture = questionmarkTexture;
				SagebrushCactus.Play();
						mod2QandA.WhichObject = Hit.collider.gameObject.name;
					Mod2QandAScript.inzoneMod2 = true;
			}
			// There are three cases. matchboxDone true with matchboxClicked false shows the
			// fetch-the-matches warning. matchboxDone false shows the find-the-matches warning
			// whatever the click state. The last branch is reached only when both flags are true,
			// and it lights the fire and opens the question.
			if(Hit.collider.gameObject.name == "Campfire" && mod2QandA.CampfireDone == false) { 
				campfirRend = Hit.collider.GetComponentsInChildren<Renderer>();
				if (General.matchboxClicked == false && General.matchboxDone == true){
					// This runs every frame while the ray is on the campfire, but warningactive
					// limits it to one warning object per visit.
					Announcement(true);            
					foreach (Renderer r in campfirRend)
						r.material.color = HighlightColor1;
				}
				else if (General.matchboxDone == false){
					Announcement(false);
					foreach (Renderer r in campfirRend)
						r.material.color = HighlightColor1;
				}
				
				else if (General.matchboxClicked == true){
					fireMod2.Play();
					smokeMod2.Play();
					magnifier.guiTexture.texture = questionmarkTexture;
					CampfireCactus.Play();
					mod2QandA.WhichObject = Hit.collider.gameObject.name;
					Mod2QandAScript.inzoneMod2 = true;
					firetriggered = true;
					PlayerPrefs.SetString("Firetriggered", "true");
				}	
			}
				
			if(Hit.collider.gameObject.name == "CactusQ2" && mod2QandA.Cactus2Done == false) {
				magnifier.guiTexture.texture = questionmarkTexture;
				Cactus2Cactus.Play();
						mod2QandA.WhichObject = Hit.collider.gameObject.name;
					Mod2QandAScript.inzoneMod2 = true;
			}
			// The highlight and particles run every frame the tablet is hit. A click is accepted
			// only while the tablet's audio is not playing.
			if(Hit.collider.gameObject.name == "Tablet") { 
				Hit.collider.gameObject.renderer.material.color = HighlightColor2;
				tabletPS.Play();
				if(Input.GetButtonDown ("Fire1") && tablet.audio.isPlaying == false){
					
					// The MusicPlayer lookup happens at click time, so that object must exist and
					// carry a Music component.
					musicstuff = GameObject.Find("MusicPlayer").GetComponent<Music>();
        			musicstuff.PlayDesert();
					studentcard.Card("eltedor");
					studentcard.TurnOnCC();
					
				}
			}
			// Each sphere must carry a TurnOnText component for the click to work. Colors set here
			// are only undone in the miss branch, so moving the ray directly from one object to
			// another leaves the first one highlighted.
			if(Hit.collider.gameObject.name == "Sphere1") { 
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown ("Fire1")){
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}		
			}
			if(Hit.collider.gameObject.name == "Sphere2") { 
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown ("Fire1")){
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}		
			}
			if(Hit.collider.gameObject.name == "Sphere3") { 
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown ("Fire1")){
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}		
			}
			if(Hit.collider.gameObject.name == "Sphere4") { 
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown ("Fire1")){
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}		
			}
			if(Hit.collider.gameObject.name == "Sphere5") { 
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown ("Fire1")){
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}		
			}
			if(Hit.collider.gameObject.name == "Sphere6") { 
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown ("Fire1")){
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}		
			}
			if(Hit.collider.gameObject.name == "Sphere7") { 
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown ("Fire1")){
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}		
			}
			if(Hit.collider.gameObject.name == "Sphere8") { 
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown ("Fire1")){
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}		
			}
			if(Hit.collider.gameObject.name == "Sphere9") { 
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown ("Fire1")){
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}		
			}
			if(Hit.collider.gameObject.name == "Sphere10") { 
				magnifier.guiTexture.texture = lightbulb;
				Hit.collider.gameObject.renderer.material.color = HighlightColor3;
				if(Input.GetButtonDown ("Fire1")){
					Hit.collider.gameObject.GetComponent<TurnOnText>().Receiving();
				}		
			}
			
		}
		else {
			// This branch runs on every frame without a hit and resets everything unconditionally,
			// including effects that were not playing.
			magnifier.guiTexture.texture = magnifierTexture;
			
			AloeCactus.Stop();	
			WellCactus.Stop();
			Cactus1Cactus.Stop();
			YuccaCactus.Stop();
			BarrelCactus.Stop();
			SkullCactus.Stop();
			TumbleweedCactus.Stop();
			SagebrushCactus.Stop();
			CampfireCactus.Stop();
			Cactus2Cactus.Stop();
			tabletPS.Stop();
			// Clearing both static flags means looking away ends any question in progress.
			Mod2QandAScript.inzoneMod2 = false;
			Mod2QandAScript.doingquestionMod2 = false;
			// Spheres return to plain blue rather than a serialized color, while the tablet
			// returns to ReturnColor2.
			Sphere1.renderer.material.color = Color.blue;
			Sphere2.renderer.material.color = Color.blue;
			Sphere3.renderer.material.color = Color.blue;
			Sphere4.renderer.material.color = Color.blue;
			Sphere5.renderer.material.color = Color.blue;
			Sphere6.renderer.material.color = Color.blue;
			Sphere7.renderer.material.color = Color.blue;
			Sphere8.renderer.material.color = Color.blue;
			Sphere9.renderer.material.color = Color.blue;
			Sphere10.renderer.material.color = Color.blue;
			tablet.renderer.material.color = ReturnColor2;
			// Nulling the cache after restoring to ReturnColor1 makes the restore run once per
			// visit to the campfire.
			if (campfirRend != null){
				foreach (Renderer r in campfirRend){
					r.material.color = ReturnColor1;					
				}
				campfirRend = null;
			}
			
			
			// Resetting warningactive here lets the warning appear again the next time the ray
			// reaches the campfire.
			if (go != null){
				Destroy (go);
				warningactive = false;
			}
		}
	}
	
	/// <summary>
	/// Loads the "GUIWarning" prefab from a Resources folder and fills in its child objects
	/// "WarningBG" and "WarningText". hasMatchbox picks the message: true asks the player to open
	/// the travel belt, false sends them to the student lounge. Both cases use the same background
	/// rect and differ only in text offset (-210 versus -230). Only the matchbox case renames the
	/// instance to "MatchesGO". The call does nothing while warningactive is set.
	/// </summary>
	public void Announcement (bool hasMatchbox){						
		if (warningactive == false){
			go = Instantiate(Resources.Load ("GUIWarning")) as GameObject;
			if (hasMatchbox == true){
				go.transform.Find ("WarningBG").GetComponent<GUITexture>().pixelInset = new Rect (-250, -23, 540, 25); 
				go.transform.Find ("WarningText").GetComponent<GUIText>().pixelOffset = new Vector2 (-210, 0);
				go.transform.Find ("WarningText").GetComponent<GUIText>().text = "While you're here, open your travel belt to fetch some matches";
				go.name = "MatchesGO";
			}				
			if (hasMatchbox == false){
				go.transform.Find ("WarningBG").GetComponent<GUITexture>().pixelInset = new Rect (-250, -23, 540, 25); 
				go.transform.Find ("WarningText").GetComponent<GUIText>().pixelOffset = new Vector2 (-230, 0);
				go.transform.Find ("WarningText").GetComponent<GUIText>().text = "Find the matches in the student lounge, then come back to light this fire";
			}
			
			warningactive = true;
		}
	}
}
