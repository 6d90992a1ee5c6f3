/*
 * Scales the GUIText font size with screen width from a 1024-pixel base.
 */
using UnityEngine;

public class FontSize : MonoBehaviour 
{
	private float defaultWidth;
	
	void Start () 
	{
		defaultWidth=1024; //interface width
	}
	
	void Update () 
	{
		// 18 at width 1024; at width 2048 it gives 36.
		guiText.fontSize=(Mathf.RoundToInt(18*Screen.width/defaultWidth));	
	}
}
