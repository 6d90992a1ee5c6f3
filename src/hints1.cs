using UnityEngine;

public class hints1 : MonoBehaviour {
	private tk2dTextMesh tm;
	public GameObject hintlist;
	
	// Use this for initialization
	void Start()
	{
		tm = GetComponent<tk2dTextMesh>();
		tm.renderer.enabled = false;
		tm.Commit();
	}
	
	/// <summary>
	/// Shows the hint; the object's name is the PlayerPrefs key, so each hint is added to the list
	/// only once across sessions.
	/// </summary>
	void TurnOn(){
		tm.renderer.enabled = true;
		tm.Commit();
		//save hint and add to hint list
		if (!PlayerPrefs.HasKey(this.gameObject.name)){
			hintlist.SendMessage("AddHint", gameObject.GetComponent<tk2dTextMesh>().text);
			PlayerPrefs.SetString(this.gameObject.name, gameObject.GetComponent<tk2dTextMesh>().text);
		}
	}
}
