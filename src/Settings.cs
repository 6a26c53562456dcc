/*
 * Reads and saves the best score as one PlayerPrefs integer; before any save it reads 0.
 */
using UnityEngine;

public static class Settings {

	const string BestScoreKey = "BestScore";

	public static int GetBestScore()
	{
		return PlayerPrefs.GetInt(BestScoreKey);
	}

	public static void SaveNewBestScore(int score)
	{
		PlayerPrefs.SetInt(BestScoreKey, score);
	}

}
