using UnityEngine;

public class ScoreScript : MonoBehaviour {

    public int score;
    public int highScore;
    string highScoreKey = "HighScore";

	// Use this for initialization
	void Start () {

        highScore = PlayerPrefs.GetInt(highScoreKey, 0);

        // The leaderboard's best, rank 1; a missing key gives 0.
        score = PlayerPrefs.GetInt("HighScore1Score");

    }
	
	// Update is called once per frame
	void Update () {

        guiText.text = "HIGH SCORE:" + score.ToString();


	}

	void OnDisable()
	{
		// Saves only on improvement, so a lower score never overwrites the stored best.
		if (score > highScore)
        {
            PlayerPrefs.SetInt(highScoreKey, score);
            PlayerPrefs.Save();
        }
    }
	
}
