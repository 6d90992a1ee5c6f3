using UnityEngine;

/// <summary>
/// The first answer line of the question panel (GUIAnswer1). GoToNextQuestion of the open module
/// sets WhichMod and WhichObject; a click hands "1" to that module's RightAnswer, marks the
/// object's question done and hides the cancel button, since an answered question cannot be
/// cancelled. Answer2 to Answer4 do the same for their lines.
/// </summary>
public class Answer1 : MonoBehaviour {
	public string WhichMod;
	public string WhichObject;
	public Mod1QandAScript mod1QandA;
	public Mod2QandAScript mod2QandA;
	public Mod3QandAScript mod3QandA;
	public Mod4QandAScript mod4QandA;
	public GameObject cancelquestion;
	
	void OnMouseDown(){
		Choose("1");
	}
	
	/// <summary>
	/// What a click on any answer line does, with that line's number.
	/// </summary>
	protected void Choose(string answer){
		// The object's done flag is the once-per-question guard: it is still clear while the
		// question is open (the raycasters only open objects without it, and Cancel clears it), so
		// only the first click on any of the four answers counts.
		if (!MarkDone())
			return;
		
		if (WhichMod == "Mod1"){
			mod1QandA.RightAnswer(answer);
			}
		else if (WhichMod == "Mod2"){
			mod2QandA.RightAnswer(answer);
			}
		else if (WhichMod == "Mod3"){
			mod3QandA.RightAnswer(answer);
			}
		else if (WhichMod == "Mod4"){
			mod4QandA.RightAnswer(answer);
			}
		
		// QuestionDone turns the cancel button back on when the panel closes.
		cancelquestion.SetActive(false);
	}
	
	/// <summary>
	/// The mirror of CancelQuestion.Cancel: sets the done flag of WhichObject in WhichMod, with the
	/// same exact, case-sensitive names. Returns false when the flag was already set or the names
	/// match no object.
	/// </summary>
	bool MarkDone(){
		if (WhichMod == "Mod1"){
			if (WhichObject == "skull") return Mark(ref mod1QandA.skullDone);
			if (WhichObject == "book1") return Mark(ref mod1QandA.book1Done);
			if (WhichObject == "pickaxe") return Mark(ref mod1QandA.axeDone);
			if (WhichObject == "globe") return Mark(ref mod1QandA.globeDone);
			if (WhichObject == "potion") return Mark(ref mod1QandA.potionDone);
			if (WhichObject == "tubes") return Mark(ref mod1QandA.tubesDone);
			if (WhichObject == "pot") return Mark(ref mod1QandA.potDone);
			if (WhichObject == "coins") return Mark(ref mod1QandA.coinsDone);
			if (WhichObject == "sack") return Mark(ref mod1QandA.sackDone);
			if (WhichObject == "boots") return Mark(ref mod1QandA.bootsDone);
			}
		if (WhichMod == "Mod2"){
			if (WhichObject == "aloe") return Mark(ref mod2QandA.AloeDone);
			if (WhichObject == "well") return Mark(ref mod2QandA.WellDone);
			if (WhichObject == "cactusQ1") return Mark(ref mod2QandA.Cactus1Done);
			if (WhichObject == "yucca") return Mark(ref mod2QandA.YuccaDone);
			if (WhichObject == "barrel") return Mark(ref mod2QandA.BarrelDone);
			if (WhichObject == "skull") return Mark(ref mod2QandA.SkullDone);
			if (WhichObject == "tumbleweed") return Mark(ref mod2QandA.TumbleweedDone);
			if (WhichObject == "sagebrush") return Mark(ref mod2QandA.SagebrushDone);
			if (WhichObject == "campfire") return Mark(ref mod2QandA.CampfireDone);
			if (WhichObject == "cactusQ2") return Mark(ref mod2QandA.Cactus2Done);
			}
		if (WhichMod == "Mod3"){
			if (WhichObject == "clothesline") return Mark(ref mod3QandA.clotheslineDone);
			if (WhichObject == "mandrake") return Mark(ref mod3QandA.mandrakeDone);
			if (WhichObject == "grain") return Mark(ref mod3QandA.grainDone);
			if (WhichObject == "arrowroot") return Mark(ref mod3QandA.arrowDone);
			if (WhichObject == "parsely") return Mark(ref mod3QandA.potparselyDone);
			if (WhichObject == "garlic") return Mark(ref mod3QandA.garlicDone);
			if (WhichObject == "fire") return Mark(ref mod3QandA.fireDone);
			if (WhichObject == "onions") return Mark(ref mod3QandA.onionsDone);
			if (WhichObject == "carrots") return Mark(ref mod3QandA.carrotsDone);
			if (WhichObject == "oatmeal") return Mark(ref mod3QandA.oatmealDone);
			}
		if (WhichMod == "Mod4"){
			if (WhichObject == "mushrooms") return Mark(ref mod4QandA.mushroomsDone);
			if (WhichObject == "conifer1") return Mark(ref mod4QandA.conifer1Done);
			if (WhichObject == "conifer2") return Mark(ref mod4QandA.conifer2Done);
			if (WhichObject == "snow") return Mark(ref mod4QandA.snowDone);
			if (WhichObject == "Cushionplant") return Mark(ref mod4QandA.cushionplantDone);
			if (WhichObject == "blueflowers") return Mark(ref mod4QandA.blueflowersDone);
			if (WhichObject == "Dung") return Mark(ref mod4QandA.dungDone);
			if (WhichObject == "conifer3") return Mark(ref mod4QandA.conifer3Done);
			if (WhichObject == "cowparsnip") return Mark(ref mod4QandA.cowparsnipDone);
			if (WhichObject == "lichen") return Mark(ref mod4QandA.lichenDone);
			}
		return false;
	}
	
	// Sets one done flag and tells whether it was clear before.
	static bool Mark(ref bool done){
		bool first = !done;
		done = true;
		return first;
	}
}
