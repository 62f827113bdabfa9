using UnityEngine;

public class ScoreScript : MonoBehaviour {

    public int score;
    public int highScore;
    string highScoreKey = "HighScore";

	// Use this for initialization
	void Start () {

        int i = 1;
        
        highScore = PlayerPrefs.GetInt(highScoreKey, 0);

        // With i of 1 this reads the key HighScore1Score, missing keys giving 0.
        score = PlayerPrefs.GetInt("HighScore" + i + "Score");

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
            PlayerPrefs.SetInt("HighScore", score);
            PlayerPrefs.Save();
        }
    }
	
}
