/*
 * Shows collected items in five fixed journal slots, filling them in the order the items arrive.
 * Start hides every slot; AddJournalItem picks the first slot whose tk2dSprite id is 3 and passes
 * it to Add, which sets the sprite by name, shows it and resizes a few named items.
 */
using UnityEngine;

public class Journal : MonoBehaviour
{
	public GameObject JournalPos1;
	public GameObject JournalPos2;
	public GameObject JournalPos3;
	public GameObject JournalPos4;
	public GameObject JournalPos5;
	
	void Start()
	{
		JournalPos1.GetComponent<tk2dSprite>().renderer.enabled = false;
		JournalPos2.GetComponent<tk2dSprite>().renderer.enabled = false;
		JournalPos3.GetComponent<tk2dSprite>().renderer.enabled = false;
		JournalPos4.GetComponent<tk2dSprite>().renderer.enabled = false;
		JournalPos5.GetComponent<tk2dSprite>().renderer.enabled = false;
		
	}
	
	void AddJournalItem (string item)			//used to add items to the journal that need to be displayed in order collected
	{
		// Slots are tested 1 to 5, so earlier slots fill first; if no slot has id 3, the item is
		// dropped and nothing changes.
		if(JournalPos1.GetComponent<tk2dSprite>().spriteId == 3){Add (JournalPos1, item);}
		else if(JournalPos2.GetComponent<tk2dSprite>().spriteId == 3){Add(JournalPos2, item);}
		else if(JournalPos3.GetComponent<tk2dSprite>().spriteId == 3){Add(JournalPos3, item);}
		else if(JournalPos4.GetComponent<tk2dSprite>().spriteId == 3){Add(JournalPos4, item);}
		else if(JournalPos5.GetComponent<tk2dSprite>().spriteId == 3){Add(JournalPos5, item);}
	}
	
	void Add(GameObject position, string item)
	{
		position.GetComponent<tk2dSprite>().SetSprite(item);
		position.GetComponent<tk2dSprite>().renderer.enabled = true;
	
	//these change the scale for certain items
	if(item == "LabPassword") 		{position.GetComponent<tk2dSprite>().scale = new Vector3(.2f,.2f,0);}
	// LabPassword above is scaled to 0.2 and these four to 0.3, with z set to 0; any other item
	// keeps the slot's existing scale.
	if(item == "HelpServiceTab1")	{position.GetComponent<tk2dSprite>().scale = new Vector3(.3f,.3f,0);}
	if(item == "Matches")			{position.GetComponent<tk2dSprite>().scale = new Vector3(.3f,.3f,0);}
	if(item == "Key")				{position.GetComponent<tk2dSprite>().scale = new Vector3(.3f,.3f,0);}
	if(item == "Arrowhead")			{position.GetComponent<tk2dSprite>().scale = new Vector3(.3f,.3f,0);}
	}
	
	
}
