/*
 * Every frame, recomputes a score from time spent in the level plus a saved ghost bonus, shows it,
 * and saves it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Score : MonoBehaviour
{
    public int score;
    public int finalscore;
    public int ghostscore;

    public virtual void Update()
    {
        ghostscore = PlayerPrefs.GetInt("gghostsscore");
        // For example, 10 s with a bonus of 30 gives 530. Scaled time freezes the score while
        // paused.
        score = (int)(Time.timeSinceLevelLoad * 50 + ghostscore);
        // The score the level ends with, saved as HighScore.
        finalscore = score;
        guiText.text = RuntimeServices.op_Addition("SCORE:", score);
        PlayerPrefs.SetInt("Score", score);
        PlayerPrefs.Save();
        PlayerPrefs.SetInt("HighScore", finalscore);
        PlayerPrefs.Save();
    }
}
