/*
 * Test screen for the high-score store. Two text fields take a name and a score, and buttons add
 * that entry, reload the leaderboard or clear it through HighScoreManager._instance. The fetched
 * list is drawn as a two-column table, and it is refreshed only when one of these buttons is
 * pressed. A Play Again button clears the ghost counters and loads the same scene as the menu's
 * Play button.
 */
using UnityEngine;
using System.Collections.Generic;


public class MenuController2 : MonoBehaviour {
    public AudioClip button;

    /// <summary>
    /// Holds the last list fetched from HighScoreManager. It is created empty in Start, so the
    /// table loop runs over nothing until the first fetch.
    /// </summary>
    private List<Scores> highscore;

    public Font font;
    private string playerName = string.Empty;
    private string score = string.Empty;


    // Use this for initialization
    void Start () {
        highscore = new List<Scores>();


    }

    void ButtonClicked(GameObject _obj)
    {
        print("Clicked button:" + _obj.name);
    }

    // Update is called once per frame
    void Update () {

    }


    void OnGUI()
    {
        GUI.skin.font = font;
        GUIStyle bigFont = new GUIStyle(GUI.skin.button);
        bigFont.fontSize = 20;
        // Loaded from Resources on every OnGUI pass, and OnGUI can run several times per frame.
        Font myFont = (Font)Resources.Load("Fonts/PressStart2P", typeof(Font));
        bigFont.font = myFont;

        GUILayout.BeginHorizontal();
        GUILayout.Label("Name :");
        // TextField returns the edited text, so assigning it back is what keeps typed input from
        // one pass to the next.
        playerName = GUILayout.TextField(playerName);
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Score :");
        score = GUILayout.TextField(score);
        GUILayout.EndHorizontal();

        // Save High Score
        if (GUILayout.Button("Add Score", bigFont))
        {            
            // An empty or non-numeric score field saves nothing.
            int value;
            if (int.TryParse(score, out value))
            {
                HighScoreManager._instance.SaveHighScore(playerName, value);
                // Refetched right after saving so the table shows the new entry.
                highscore = HighScoreManager._instance.GetHighScore();
            }
        }

        if (GUILayout.Button("Get LeaderBoard",bigFont))
        {
            highscore = HighScoreManager._instance.GetHighScore();
        }

        if (GUILayout.Button("Clear Leaderboard",bigFont))
        {
            HighScoreManager._instance.ClearLeaderBoard();
            highscore = HighScoreManager._instance.GetHighScore();
        }

        GUILayout.Space(30);

        GUILayout.BeginHorizontal();
        // Screen.width / 2 is integer division, so each column gets half the width rounded down:
        // 1001 px gives 500.
        GUILayout.Label("Name", GUILayout.Width(Screen.width/2));
        GUILayout.Label("Scores", GUILayout.Width(Screen.width / 2));
        GUILayout.EndHorizontal();

        GUILayout.Space(25);

        foreach (Scores s in highscore)
        {
            GUILayout.BeginHorizontal();
            GUILayout.Label(s.name, GUILayout.Width(Screen.width / 2));
            GUILayout.Label(string.Empty + s.score, GUILayout.Width(Screen.width / 2));
            GUILayout.EndHorizontal();
        }
        // Placed in absolute pixels rather than by layout. It is 300 px wide centred horizontally
        // and 40 px tall centred on 10/11 of the screen height, so at 1100 px high it spans 980 to
        // 1020.
        if (GUI.Button(new Rect(Screen.width / 2 - 150, 10 * Screen.height / 11 - 20, 300, 40), "Play Again", bigFont))
        {
            // If the user clicks the button, this runs
            AudioSource.PlayClipAtPoint(button, new Vector3(0, 0, 0));
            // Clears the persisted score and miss counts so the replay starts from zero.
            PlayerPrefs.SetInt("gghostsscore", 0);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("ghostmisses", 0);
            PlayerPrefs.Save();
            Application.LoadLevel("run with group art");
        }
}
}
