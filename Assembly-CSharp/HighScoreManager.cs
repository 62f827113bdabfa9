using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The leaderboard: the ten best scores, best first, kept in PlayerPrefs. Rank i (from 1) is saved
/// as HighScore{i}Score with its name as HighScore{i}Name, so HighScore1Score is the best score.
/// </summary>
public class HighScoreManager {

	// The one manager, made on first use, since nothing in a scene creates it.
	public static HighScoreManager _instance = new HighScoreManager();

	public int leaderboardLength = 10;

	public void SaveHighScore (string name, int score) {
		List<Scores> highScores = GetHighScore();
		int rank = 0;
		while (rank < highScores.Count && highScores[rank].score >= score) {
			rank++;
		}
		Scores entry = new Scores();
		entry.name = name;
		entry.score = score;
		highScores.Insert(rank, entry);
		if (highScores.Count > leaderboardLength) {
			highScores.RemoveAt(leaderboardLength);
		}
		for (int i = 0; i < highScores.Count; i++) {
			PlayerPrefs.SetString("HighScore" + (i + 1) + "Name", highScores[i].name);
			PlayerPrefs.SetInt("HighScore" + (i + 1) + "Score", highScores[i].score);
		}
		PlayerPrefs.Save();
	}

	public List<Scores> GetHighScore () {
		List<Scores> highScores = new List<Scores>();
		for (int i = 1; i <= leaderboardLength && PlayerPrefs.HasKey("HighScore" + i + "Score"); i++) {
			Scores entry = new Scores();
			entry.name = PlayerPrefs.GetString("HighScore" + i + "Name");
			entry.score = PlayerPrefs.GetInt("HighScore" + i + "Score");
			highScores.Add(entry);
		}
		return highScores;
	}

	public void ClearLeaderBoard () {
		for (int i = 1; i <= leaderboardLength; i++) {
			PlayerPrefs.DeleteKey("HighScore" + i + "Name");
			PlayerPrefs.DeleteKey("HighScore" + i + "Score");
		}
		PlayerPrefs.Save();
	}
}
