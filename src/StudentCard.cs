using UnityEngine;
using System.Collections;

/// <summary>
/// Shows who is speaking while a narration prop plays (Diary, Tablet, Binoculars, Nozzle,
/// StudentNote), and its captions when closed captions are on. The captions object is named
/// "narration" so that CCOnOff can find and remove it.
/// </summary>
public class StudentCard : MonoBehaviour {
	
	/// <summary>
	/// The speakers' card images, each named as Card is called (e.g. "nerdmale", "eltedor").
	/// </summary>
	public Texture2D[] cards;
	
	// Caption prefabs, one for each narration prop.
	public GameObject diaryCaptions;
	public GameObject tabletCaptions;
	public GameObject binocularsCaptions;
	public GameObject nozzleCaptions;
	public GameObject studentnoteCaptions;
	
	void Start () {
		guiTexture.enabled = false;
	}
	
	/// <summary>
	/// The card stays up until the narration that is playing ends.
	/// </summary>
	public void Card(string who) {
		foreach (Texture2D card in cards) {
			if (card.name == who) {
				guiTexture.texture = card;
			}
		}
		guiTexture.enabled = true;
		StartCoroutine(HideCard());
	}
	
	IEnumerator HideCard() {
		while (Speaking() != null) {
			yield return null;
		}
		guiTexture.enabled = false;
	}
	
	/// <summary>
	/// Does nothing with captions off or no narration playing. A caption already up is replaced.
	/// </summary>
	public void TurnOnCC() {
		GameObject speaker = Speaking();
		if (!OpeningSceneSetup.CCOn || speaker == null) {
			return;
		}
		if (GameObject.Find("narration")) {
			Destroy(GameObject.Find("narration"));
		}
		
		GameObject captions = null;
		if (speaker.name == "Diary") {captions = diaryCaptions;}
		if (speaker.name == "Tablet") {captions = tabletCaptions;}
		if (speaker.name == "Binoculars") {captions = binocularsCaptions;}
		if (speaker.name == "Nozzle") {captions = nozzleCaptions;}
		if (speaker.name == "StudentNote") {captions = studentnoteCaptions;}
		
		GameObject narration = Instantiate(captions) as GameObject;
		narration.name = "narration";
		StartCoroutine(EndCaptions(narration, speaker.audio));
	}
	
	IEnumerator EndCaptions(GameObject narration, AudioSource voice) {
		while (voice.isPlaying) {
			yield return null;
		}
		// CCOnOff may have destroyed the captions already.
		if (narration) {
			Destroy(narration);
		}
	}
	
	/// <summary>
	/// The first active narration prop whose audio is playing, or null.
	/// </summary>
	GameObject Speaking() {
		string[] props = {"Diary", "Tablet", "Binoculars", "Nozzle", "StudentNote"};
		foreach (string prop in props) {
			GameObject go = GameObject.Find(prop);
			if (go && go.audio.isPlaying) {
				return go;
			}
		}
		return null;
	}
}
