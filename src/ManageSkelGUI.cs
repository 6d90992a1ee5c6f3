/*
 * While the static SkelMat1On is true and the build camera is enabled, this draws a slider and
 * greys the bark scale label; StretchOnOff brings the label colour back in line with the flag.
 */
using UnityEngine;

public class ManageSkelGUI : MonoBehaviour {
	
	public GUISkin myskin;
	
	public GameObject Skelbarkscale;
	
	private float value1 = 0f;
	
	public GameObject buildplantcamera;
	
	public static bool SkelMat1On = true;
	
    // Use this for initialization
    void Start () {
		Skelbarkscale.GetComponent<GUIText>().color = Color.gray;
    }

    // Update is called once per frame
	void Update () {
	
	}
	
	public void StretchOnOff () {
		if (SkelMat1On) {
			Skelbarkscale.GetComponent<GUIText>().color = Color.gray;	
		}
		else
			Skelbarkscale.GetComponent<GUIText>().color = new Color32(255, 196, 0, 255);
	}

	void OnGUI () {
		
		
		GUI.skin = myskin;
		GUI.depth = 1;
		
		// The single & evaluates both operands, so buildplantcamera must be assigned even when
		// SkelMat1On is false.
		if (SkelMat1On & buildplantcamera.camera.enabled) {
			value1 = 0f;
			value1 = GUI.HorizontalSlider (new Rect (125, 175, 100, 10), value1, 1f, 2.0f);
		}	
	}
}
