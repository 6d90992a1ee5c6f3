/*
 * Hovering over this object passes it to the Pocket's Show, and moving off calls Hide.
 */
using UnityEngine;

public class JournalItem : MonoBehaviour 
{
	public Pocket pocket;
	public GameObject journalShow;
	
	void Start () 
	{	
	
	}
	
	void Update () 
	{
	
	}
	
	void OnMouseEnter ()
	{
		pocket.Show(gameObject);
	
	}
	
	void OnMouseExit ()
	{
		pocket.Hide();
	}
	
}
