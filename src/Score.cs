/*
 * Tracks the player's points and question counts in static fields, so every new Score shares one
 * set of values. Total and spent points feed availablePoints, and the per-plot tallies split
 * spentPoints and are written to PlayerPrefs.
 */
using UnityEngine;

public class Score 
{
	private static int availablePoints, totalPoints, spentPoints, answeredQuestions, correctQuestions;
	
	public static int garden1Spent;
	public static int garden2Spent;
	public static int garden3Spent;
	public static int garden4Spent;
	public static int garden5Spent;
	public static int garden6Spent;
	public static int buildplatformSpent;
	
	#region total
	
	public int TotalPoints
	{
		get{ return totalPoints; }
		// Assigning adds rather than replaces, then recomputes available: from zero, TotalPoints =
		// 10 gives total 10 and available 10, and a later SpentPoints = 4 leaves available 6.
		set{
			totalPoints = totalPoints + value;
			availablePoints = totalPoints - spentPoints;}
	}
	
	#endregion
	
	#region available
	public int AvailablePoints
	{
		get{ return availablePoints; }
		// Stored directly; the next TotalPoints or SpentPoints assignment overwrites it with total
		// minus spent.
		set{ availablePoints = value; }
	}
	#endregion
	
	#region spent
	public int SpentPoints
	{
		get{ return spentPoints; }
		set{ 
			spentPoints = spentPoints + value;
			availablePoints = totalPoints - spentPoints;}
	}
	#endregion
	
	#region plotspent
	public void Garden1Spent()
	{
		// Each plot's tally is the part of spentPoints that the other six tallies do not cover, so
		// it must be called right after spending on that plot. The key is set here, but
		// PlayerPrefs.Save is not called.
		garden1Spent = spentPoints - garden2Spent - garden3Spent - garden4Spent - garden5Spent - garden6Spent - buildplatformSpent;
		
		PlayerPrefs.SetInt("garden1spent", garden1Spent);
	}
	
	public void Garden2Spent()
	{
		garden2Spent = spentPoints - garden1Spent - garden3Spent - garden4Spent - garden5Spent - garden6Spent - buildplatformSpent;
		
		PlayerPrefs.SetInt("garden2spent", garden2Spent);
	}
	
	public void Garden3Spent()
	{
		garden3Spent = spentPoints - garden1Spent - garden2Spent - garden4Spent - garden5Spent - garden6Spent - buildplatformSpent;
		
		PlayerPrefs.SetInt("garden3spent", garden3Spent);
	}
	
	public void Garden4Spent()
	{
		garden4Spent = spentPoints - garden1Spent - garden2Spent - garden3Spent - garden5Spent - garden6Spent - buildplatformSpent;
		
		PlayerPrefs.SetInt("garden4spent", garden4Spent);
	}
	
	public void Garden5Spent()
	{
		garden5Spent = spentPoints - garden1Spent - garden2Spent - garden3Spent - garden4Spent - garden6Spent - buildplatformSpent;
		
		PlayerPrefs.SetInt("garden5spent", garden5Spent);
	}
	
	public void Garden6Spent()
	{
		garden6Spent = spentPoints - garden1Spent - garden2Spent - garden3Spent - garden4Spent - garden5Spent - buildplatformSpent;
		
		PlayerPrefs.SetInt("garden6spent", garden6Spent);
	}
	
	public void BuildplatformSpent()
	{
		buildplatformSpent = spentPoints - garden1Spent - garden2Spent - garden3Spent - garden4Spent - garden5Spent - garden6Spent;
		
		PlayerPrefs.SetInt("buildplatformspent", buildplatformSpent);
	}
	#endregion
	
	#region answered
	public int AnsweredQuestions
	{
		get{ return answeredQuestions; }
		// Also cumulative: AnsweredQuestions = 1 counts one more answer.
		set{ answeredQuestions = answeredQuestions + value; }
	}
	#endregion
	
	#region correct
	public int CorrectQuestions
	{
		get{ return correctQuestions; }
		set{ correctQuestions = correctQuestions + value; }
	}
	#endregion
	
	public void SetToZero()
	{
		totalPoints = 0;
		availablePoints = 0;
		spentPoints = 0;
		
		correctQuestions = 0;
		answeredQuestions = 0;
	}
	
	/// <summary>
	/// Keeps the question counts; neither reset clears the per-plot tallies.
	/// </summary>
	public void SetScoreToZero()
	{
		totalPoints = 0;
		availablePoints = 0;
		spentPoints = 0;
	}
	
	public int Percentage()
	{
		if(answeredQuestions != 0)
		{
			float answered = answeredQuestions;
			float correct = correctQuestions;
			// Truncates toward zero: 2 of 3 correct gives 66.67, which is returned as 66.
			float percent = (correct / answered) * 100;
			return (int)percent;
		}
		
		else
		{
			return 0;
		}
	}
	
}
