/*
 * Checks the main menu's speed slider, saved speed and quality choice, and the Score arithmetic,
 * building only the objects each script needs rather than a whole scene. Engine.OnLevelLoad
 * registers what a level should contain when it loads, which is how the tests put a
 * FirstPersonController into level 1 and an OpeningScene into level 0.
 */
using UnityEngine;
using Xunit;

public class MenuBasicsTests : HostTest
{
	[Fact]
	public void SpeedSliderSetsSpeedAndPlayerMotorInGameScene()
	{
		Engine.OnLevelLoad(1, () => Make("FirstPersonController", typeof(CharacterMotor)));
		Application.LoadLevel(1);
		GameObject stuff = Make("OpeningSceneStuff", typeof(SpeedControl));
		SpeedConstants.initialValue = 1.5f;
		Frame();

		// The slider spans 140 pixels for 0.5 to 3; a click at its middle gives 1.75.
		Engine.ClickGUI(Screen.width - 268 + 70, 300);
		Frame();

		// Each motor speed is initialValue times the slider value: 1.5 × 1.75 = 2.625.
		Assert.Equal(1.75f, SpeedConstants.speedValue, 3);
		var motor = GameObject.Find("FirstPersonController").GetComponent<CharacterMotor>();
		Assert.Equal(1.5f * 1.75f, motor.movement.maxForwardSpeed, 3);
		Assert.Equal(1.5f * 1.75f, motor.movement.maxBackwardsSpeed, 3);
		Assert.Equal(1.5f * 1.75f, motor.movement.maxSidewaysSpeed, 3);
	}

	[Fact]
	public void SavedSpeedIsReadOnceInOpeningScene()
	{
		PlayerPrefs.SetFloat("playerspeed", 2.5f);
		new OpeningScene();
		Frame();
		Assert.Equal(2.5f, SpeedConstants.speedValue);

		// The OpeningScene built on reloading level 0 must keep 2.5 and ignore the newly saved
		// 0.5, because the saved speed is read only once.
		PlayerPrefs.SetFloat("playerspeed", 0.5f);
		Engine.OnLevelLoad(0, () => new OpeningScene());
		Application.LoadLevel(0);
		Frame();
		Assert.Equal(2.5f, SpeedConstants.speedValue);
	}

	[Fact]
	public void QualityChoiceSetsLevelAndMovesIcon()
	{
		QualitySettings.SetQualityLevel(0);
		OpeningScene scene = new OpeningScene();
		Frame();
		Assert.Equal(-415f, scene.icon.guiTexture.pixelInset.y);

		GameObject good = GameObject.Find("Good");
		// From quality 0 the icon sits at y -415; choosing Good sets quality level 3 and moves the
		// icon to -505.
		good.SendMessage("OnMouseDown");

		Assert.Equal(3, QualitySettings.GetQualityLevel());
		Assert.Equal(-505f, scene.icon.guiTexture.pixelInset.y);
		good.SendMessage("OnMouseEnter");
		Assert.Equal("GoodHover", good.guiTexture.texture.name);
	}

	[Fact]
	public void ScoreSettersAddAndAvailableIsTotalLessSpent()
	{
		var score = new Score();
		score.TotalPoints = 10;
		score.TotalPoints = 5;
		score.SpentPoints = 3;
		// The setters add rather than assign, 10 + 5 = 15, and a new Score reads the same total;
		// available is 15 - 3 = 12.
		Assert.Equal(15, new Score().TotalPoints);
		Assert.Equal(12, score.AvailablePoints);

		score.AnsweredQuestions = 1;
		score.AnsweredQuestions = 1;
		score.AnsweredQuestions = 1;
		score.CorrectQuestions = 2;
		// Three answered with two correct gives 66, so the percentage 66.7 is cut down to a whole
		// number.
		Assert.Equal(66, score.Percentage());

		// SetScoreToZero clears only the points and leaves AnsweredQuestions at 3, while SetToZero
		// also zeroes what the percentage uses.
		score.SetScoreToZero();
		Assert.Equal(0, score.TotalPoints);
		Assert.Equal(3, score.AnsweredQuestions);
		score.SetToZero();
		Assert.Equal(0, score.Percentage());
	}

	[Fact]
	public void GardenShareIsSpendNotCreditedElsewhere()
	{
		var score = new Score();
		score.SpentPoints = 8;
		// Each garden call copies the current SpentPoints into that garden's static, 8 and then
		// 12, and garden 1's value also goes into PlayerPrefs.
		score.Garden2Spent();
		score.SpentPoints = 12;
		score.Garden1Spent();

		Assert.Equal(8, Score.garden2Spent);
		Assert.Equal(12, Score.garden1Spent);
		Assert.Equal(12, PlayerPrefs.GetInt("garden1spent"));
	}
}
