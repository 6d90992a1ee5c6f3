using UnityEngine;

public class Fader : MonoBehaviour {

	public GUITexture loadGUI;


	void Start () {
		// Centres a full-screen inset on the object. For example, at 1920x1080 this gives (-960,
		// -540, 1920, 1080).
		Rect inset = new Rect(-Screen.width * 0.5f, -Screen.height * 0.5f, Screen.width, Screen.height);
		guiTexture.pixelInset = inset;
	} // end method Start

		private void LoadAnim() {
		Instantiate(loadGUI);
	} // end method LoadAnim

} // end class
