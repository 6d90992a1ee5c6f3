/*
 * Shows and hides a text mesh together with its child sprite named Arrow. Both start hidden in
 * Awake, TurnOn and TurnOff switch them as a pair, and Commit follows each change to the text
 * mesh.
 */
using UnityEngine;

public class announcements : MonoBehaviour
{
	private tk2dTextMesh tm;
	private Transform arrow;
	
	// Use this for initialization
	void Awake()
	{
		tm = GetComponent<tk2dTextMesh>();
		tm.renderer.enabled = false;
		tm.Commit();
		
		arrow = gameObject.transform.Find("Arrow");
		arrow.GetComponent<tk2dSprite>().renderer.enabled = false;
	}

	public void TurnOn()
	{
		tm.renderer.enabled = true;
		tm.Commit();
		arrow.GetComponent<tk2dSprite>().renderer.enabled = true;
	}
	
	public void TurnOff()
	{
		tm.renderer.enabled = false;
		tm.Commit();
		arrow.GetComponent<tk2dSprite>().renderer.enabled = false;
	}
}
