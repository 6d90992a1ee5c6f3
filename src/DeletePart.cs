using UnityEngine;

/// <summary>
/// On PartSize. HSlider's Delete button removes the selected add-on (part is set when a part is made
/// or picked): its cost comes back and its node can take a part again.
/// </summary>
public class DeletePart : MonoBehaviour {

	public string part;
	private Score myscore = new Score();

	public void DeletePlantPart()
	{
		// With no part selected there is nothing to delete.
		if(string.IsNullOrEmpty(part))
			return;

		GameObject plantpart = GameObject.Find(part);
		BuildPlant node = plantpart.transform.parent.GetComponent<BuildPlant>();

		GameObject.Find("PartsDictionary").GetComponent<ScoreDictionary>().RemovePart(part);
		GameObject.Find("GUIScore").GetComponent<GUIText>().text = myscore.AvailablePoints.ToString();

		// Hides the highlight and points every part tool, this one included, away from the part.
		GetComponent<ClearHighlighting>().OnlyClearOnPlant();
		Destroy(plantpart);

		// The node is empty again: clickable, and its sphere shown if the nodes are on.
		node.HasPrefab = false;
		node.collider.enabled = true;
		node.Nodes(GetComponent<SkeletonHSlider>().ShowNodes);
	}
}
