using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// On PartsDictionary. Keeps the parts standing on the build platform, by part name, with their
/// type, and spends or refunds their cost. The costs are the thresholds BuildPlant checks before a
/// part is made: 20 for Palm, Spikes and Mystery, 15 for Crystal, Capsule and Brom, 10 for
/// StemWithKnobs, Flower, Fern and Melon, 5 for Eggplant, Nortree and Desert.
/// </summary>
public class ScoreDictionary : MonoBehaviour {

	private Dictionary<string, string> parts = new Dictionary<string, string>();
	private Score myscore = new Score();

	/// <summary>
	/// Spends the part's cost and counts it against the build platform, so that Clone can later move
	/// the platform's spend to a garden.
	/// </summary>
	public void AddPart(string name, string type)
	{
		parts[name] = type;
		myscore.SpentPoints = Cost(type);
		myscore.BuildplatformSpent();
	}

	/// <summary>
	/// Refunds a deleted part. A name not kept here (a part already moved to a garden) refunds
	/// nothing.
	/// </summary>
	public void RemovePart(string name)
	{
		if(parts.ContainsKey(name))
		{
			// A negative spend is a refund, as in Clone.RemoveClone.
			myscore.SpentPoints = -Cost(parts[name]);
			myscore.BuildplatformSpent();
			parts.Remove(name);
		}
	}

	/// <summary>
	/// Forgets every part; the points themselves are left as they are.
	/// </summary>
	public void ClearParts()
	{
		parts.Clear();
	}

	int Cost(string type)
	{
		if(type == "Palm" || type == "Spikes" || type == "Mystery")
			return 20;
		if(type == "Crystal" || type == "Capsule" || type == "Brom")
			return 15;
		if(type == "StemWithKnobs" || type == "Flower" || type == "Fern" || type == "Melon")
			return 10;
		if(type == "Eggplant" || type == "Nortree" || type == "Desert")
			return 5;
		return 0;
	}
}
