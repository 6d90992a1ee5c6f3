/*
 * Tests the question modules 1 to 4 from one data table. Each row gives the module, the object to
 * look at, the line in the module's question file, the PlayerPrefs key written when the question
 * opens, and the done field on the module's QandA script. Enter resumes a save on the module's
 * platform and records the module number. QandA, Static and Line use that number to reach the
 * module's own script type, static fields and question file by name and reflection. Line splits
 * the file on newlines and each line on '*': field 1 is the right answer's number, 2 the question,
 * 3 to 6 the answers, 8 the factoid and 9 the picture number, where 0 means none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Issue 5, the question modules 1-4 in the game scene: look at an object and open its question,
/// answer it, close it, cancel it, restore progress on load, and no question through the journal.
/// Each row is one module with one of its objects: the scene name, the line of its question file,
/// the key written when it opens and its done flag.
/// </summary>
public class ModuleTests : HostTest
{
	/// <summary>
	/// Keep each row's five values in the same order as columns, because Without drops values by
	/// their position in that array.
	/// </summary>
	public static readonly TheoryData<int, string, int, string, string> Objects = new TheoryData<int, string, int, string, string> {
		{ 1, "Pickaxe", 0, "Mod1Pickaxe", "axeDone" },
		{ 2, "CactusQ2", 1, "Mod2CactusQ2", "Cactus2Done" },
		{ 3, "BatTreeCollider", 9, "Mod3Garlic", "garlicDone" },
		{ 4, "conifer3", 7, "Mod4Conifer3", "conifer3Done" } };
	static readonly string[] columns = { "m", "obj", "line", "key", "flag" };
	/// <summary>The rows of Objects without the named columns, for the tests that don't read them.</summary>
	public static IEnumerable<object[]> Without(string dropped)
	{
		// Example: Without("line flag") turns {1, "Pickaxe", 0, "Mod1Pickaxe", "axeDone"} into {1,
		// "Pickaxe", "Mod1Pickaxe"}.
		return Objects.Select(row => row.Where((value, i) => !dropped.Split(' ').Contains(columns[i])).ToArray());
	}

	GameScene scene;
	int mod;
	/// <summary>
	/// The script type is looked up by name in the Game assembly, for example Mod3QandAScript in
	/// module 3.
	/// </summary>
	MonoBehaviour QandA { get { return (MonoBehaviour)scene.QandA.GetComponent(Type.GetType("Mod" + mod + "QandAScript, Game")); } }
	bool Done(string flag) { return (bool)QandA.GetType().GetField(flag).GetValue(QandA); }
	/// <summary>
	/// Reads a static bool whose name ends in the module number, for example inzoneMod2 in module
	/// 2.
	/// </summary>
	bool Static(string name) { return (bool)QandA.GetType().GetField(name + mod).GetValue(null); }
	GUIText Text(string name) { return scene.Get<GUIText>(name); }
	static void Click(GameObject go) { go.SendMessage("OnMouseDown"); }

	/// <summary>The game scene resumed from a game saved in module m (General shows its room and turns
	/// its raycaster on).</summary>
	void Enter(int m)
	{
		PlayerPrefs.SetString("Platform", "PlatformMod" + m);
		scene = GameScene.Build();
		mod = m;
		Frame(2);
	}

	void Look(string obj)
	{
		// The object is searched for only under the module's own room, Rooms[mod - 1].
		scene.LookAt(scene.Rooms[mod - 1].transform.Find(obj).gameObject);
		Frame();
	}

	void Fire()
	{
		Engine.PressButton("Fire1");
		Frame();
	}

	string[] Line(int line)
	{
		// Loads PlantQuestionsMod<m>.1 from Resources on each call.
		return ((TextAsset)Resources.Load("PlantQuestionsMod" + mod + ".1", typeof(TextAsset))).text.Split('\n')[line].Split('*');
	}

	[Theory, MemberData(nameof(Without), "flag")]
	public void LookingAtAnObjectAndClickingOpensItsQuestion(int m, string obj, int line, string key)
	{
		Enter(m);
		Look(obj);
		Assert.Equal("questionmarkTexture", scene.Get<GUITexture>("GUIMagnifier").texture.name);
		Assert.True(Static("inzoneMod"));

		Fire();
		string[] w = Line(line);
		Assert.Equal(w[2], Text("GUIQuestion").text);
		Assert.Equal(new[] { w[3], w[4], w[5], w[6] }, new[] { 1, 2, 3, 4 }.Select(i => Text("GUIAnswer" + i).text));
		Assert.True(scene.QandACamera.camera.enabled);
		Assert.False(scene.Player.GetComponent<CharacterMotor>().enabled || scene.Player.GetComponent<MouseLook>().enabled
			|| scene.MainCamera.GetComponent<MouseLook>().enabled);
		Assert.True(Static("doingquestionMod") && PlayerPrefs.HasKey(key));
	}

	[Theory, MemberData(nameof(Without), "key")]
	public void ARightAnswerScoresOnceAndShowsTheFactoid(int m, string obj, int line, string flag)
	{
		Enter(m);
		Look(obj);
		Fire();
		string[] w = Line(line);
		int right = int.Parse(w[1]);

		Click(scene["GUIAnswer" + right]);
		Frame();
		Assert.Equal(Color.green, Text("GUIAnswer" + right).material.color);
		Assert.False(scene["GUICancel"].activeSelf);
		Assert.True(Done(flag));
		// The factoid is checked only after 3.1 seconds; a right answer scores 10 and raises the
		// module count and its saved key to 1.
		Run(3.1f);
		Assert.Equal("10", Text("GUIScore").text);
		Assert.Equal("FACTOID: \n" + w[8].Replace("NEWLINE", "\n"), Text("GUIExplain").text);
		Assert.True(Text("GUIExplain").enabled && scene.Get<GUITexture>("GUIBack").enabled);
		// The picture is shown only when field 9 is not "0", and its texture is then named "Pic"
		// followed by that number.
		Assert.Equal(w[9] != "0", scene.Get<GUITexture>("GUIPicture").enabled);
		if (w[9] != "0") Assert.Equal("Pic" + w[9], scene.Get<GUITexture>("GUIPicture").texture.name);
		Assert.Equal("1 of 10 questions answered in this module", Text("GUIQuestionCount").text);
		Assert.Equal(1, PlayerPrefs.GetInt("Mod" + m + "QCount"));

		// A second click on the same question, on another line, changes nothing.
		int other = right % 4 + 1;
		Click(scene["GUIAnswer" + other]);
		Run(3.1f);
		Assert.Equal(Color.white, Text("GUIAnswer" + other).material.color);
		Assert.Equal("10", Text("GUIScore").text);
		Assert.Equal(1, new Score().CorrectQuestions);
		Assert.Equal(1, new Score().AnsweredQuestions);
	}

	[Theory, MemberData(nameof(Without), "key")]
	public void AWrongAnswerTurnsRedShowsTheRightOneAndScoresNothing(int m, string obj, int line, string flag)
	{
		Enter(m);
		Look(obj);
		Fire();
		int right = int.Parse(Line(line)[1]), wrong = right % 4 + 1;

		Click(scene["GUIAnswer" + wrong]);
		Frame();
		Assert.Equal(Color.red, Text("GUIAnswer" + wrong).material.color);
		Assert.Equal(Color.green, Text("GUIAnswer" + right).material.color);
		// A wrong answer still shows the factoid after about two seconds, counts toward the
		// module's questions, scores nothing and marks the object done.
		Run(2.1f);
		Assert.True(Text("GUIExplain").enabled);
		Assert.Equal("1 of 10 questions answered in this module", Text("GUIQuestionCount").text);
		Assert.Equal("0", Text("GUIScore").text);
		Assert.Equal(0, new Score().CorrectQuestions);
		Assert.True(Done(flag));
	}

	/// <summary>Answers the open question of the row and waits for its factoid.</summary>
	void Answer(int line)
	{
		Click(scene["GUIAnswer" + Line(line)[1]]);
		Run(3.1f);
	}

	[Fact]
	public void ClosingAnAnsweredQuestionGivesThePlayerBack()
	{
		Enter(4);
		Look("conifer3");
		Fire();
		Answer(7);

		Click(scene["GUIBack"]);
		Frame();
		Assert.False(scene.QandACamera.camera.enabled);
		Assert.True(scene.Player.GetComponent<CharacterMotor>().enabled && scene.Player.GetComponent<MouseLook>().enabled
			&& scene.MainCamera.GetComponent<MouseLook>().enabled);
		Assert.All(new[] { 1, 2, 3, 4 }, i => Assert.Equal(Color.white, Text("GUIAnswer" + i).material.color));
		Assert.False(Text("GUIExplain").enabled);
		Assert.True(scene["GUICancel"].activeSelf);
		Assert.False(Static("doingquestionMod"));
	}

	[Fact]
	public void TheFortiethAnswerShowsTheFinishNoticeBeforeClosing()
	{
		Enter(1);
		// Setting AnsweredQuestions to 39 makes this the fortieth answer. The first GUIBack click
		// then shows the finish notice and keeps the question panel open, and only the second
		// click closes both.
		new Score().AnsweredQuestions = 39;
		Look("globe");
		Fire();
		Answer(3);

		Click(scene["GUIBack"]);
		Frame();
		Assert.NotNull(GameObject.Find("GUIFinishGame(Clone)"));
		Assert.True(scene.QandACamera.camera.enabled);
		Click(scene["GUIBack"]);
		Frame();
		Assert.Null(GameObject.Find("GUIFinishGame(Clone)"));
		Assert.False(scene.QandACamera.camera.enabled);
	}

	[Theory, MemberData(nameof(Objects))]
	public void CancellingDeletesTheKeySoTheObjectCanBeAskedAgain(int m, string obj, int line, string key, string flag)
	{
		Enter(m);
		Look(obj);
		Fire();

		Click(scene["GUICancel"]);
		Frame();
		Assert.False(PlayerPrefs.HasKey(key));
		Assert.False(Done(flag));
		Assert.False(scene.QandACamera.camera.enabled);
		Assert.True(scene.Player.GetComponent<CharacterMotor>().enabled);

		// The question text is blanked so that the second Fire can pass only if the question
		// really opens again.
		Text("GUIQuestion").text = "";
		Fire();
		Assert.Equal(Line(line)[2], Text("GUIQuestion").text);
	}

	[Theory, MemberData(nameof(Without), "line")]
	public void LoadingRestoresTheDoneFlagsAndTheCount(int m, string obj, string key, string flag)
	{
		// Any value stored under the key marks the object done on load; here the key itself is
		// used as the value.
		PlayerPrefs.SetString(key, key);
		PlayerPrefs.SetInt("Mod" + m + "QCount", 3);
		Enter(m);
		Assert.True(Done(flag));
		// The count is read from the script's Mod<m>qcount field and shown as "3 of 10".
		Assert.Equal(3, (int)QandA.GetType().GetField("Mod" + m + "qcount").GetValue(QandA));
		Assert.Equal("3 of 10 questions answered in this module", Text("GUIQuestionCount").text);

		// A done object cannot be opened again.
		Look(obj);
		Fire();
		// A done object does not put the player in its zone, so Fire opens nothing.
		Assert.False(Static("inzoneMod"));
		Assert.False(scene.QandACamera.camera.enabled);
	}

	[Theory, MemberData(nameof(Without), "line flag")]
	public void ClickingWhileTheJournalShowsOpensNothing(int m, string obj, string key)
	{
		Enter(m);
		Look(obj);
		// Turning the journal camera on by hand is enough to block the question: no panel opens
		// and no key is written.
		scene.JournalCamera.camera.enabled = true;

		Fire();
		Assert.False(scene.QandACamera.camera.enabled);
		Assert.False(PlayerPrefs.HasKey(key));
	}
}
