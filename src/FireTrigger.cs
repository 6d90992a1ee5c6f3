/*
 * Lights the fire and smoke particles when something enters the trigger, but only once
 * General.matchboxDone is set; otherwise it shows a hint. The static firetriggered flag is
 * restored at Start from whether the PlayerPrefs key exists, and it is set and saved when the fire
 * is lit. Announcement shows one temporary warning at a time, and a coroutine destroys it.
 */
using UnityEngine;
using System.Collections;

public class FireTrigger : MonoBehaviour 
{
	public ParticleSystem fireMod2;
	public ParticleSystem smokeMod2;
	public static bool firetriggered;
	private GameObject go;
	private bool warningactive=false;
	// Use this for initialization
	void Start () 
	{
		// Only the key's presence counts, not its stored value.
		if (PlayerPrefs.HasKey("Firetriggered"))
		{
			firetriggered=true;
		} else {
			firetriggered=false;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnTriggerEnter()  
	{
		if (General.matchboxDone==true)
		{
			//start flames!
		
			fireMod2.Play();
			smokeMod2.Play();
			
			
			// The success message appears only the first time; later entries replay the particles
			// without a message.
			if (firetriggered==false)
			{
				Announcement(true);
			}
			
			firetriggered=true;
			PlayerPrefs.SetString("Firetriggered","true");
		} else {
		
			Announcement(false);	
		}
	}//end triggerenter
	
	
	private void Announcement(bool hasMatches)
	{	
		// warningactive keeps a single warning on screen; any call in the 2.5 seconds before
		// DestroyWarning runs is ignored.
		if (warningactive==false)
		{
			go=Instantiate(Resources.Load ("GUIWarning")) as GameObject;

			if (hasMatches==true)
			{
				go.transform.Find("WarningText").GetComponent<GUIText>().pixelOffset=new Vector2(-196,0);
				go.transform.Find ("WarningText").GetComponent<GUIText>().text="Great, you've lit the fire with matches to unlock a question";
			}
			
			if (hasMatches==false)
			{
				go.transform.Find("WarningText").GetComponent<GUIText>().pixelOffset=new Vector2(-160,0);
				go.transform.Find ("WarningText").GetComponent<GUIText>().text="You must find something to light this fire";
			}
		
			StartCoroutine("DestroyWarning", 2.5f);
			warningactive=true;
		}
	}

    /// <summary>
    /// Waits the given seconds, then destroys the warning and clears the flag so a new one can
    /// appear.
    /// </summary>
    IEnumerator DestroyWarning(float seconds) 
    {
    	yield return new WaitForSeconds(seconds);
    	Destroy(go);
		warningactive=false;
    }
}
