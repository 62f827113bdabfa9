/*
 * Escape pauses and resumes the game by setting the global Time.timeScale. While paused, three
 * stacked, centered buttons offer the menu scene, a replay that loads "run with group art", or
 * quitting. The first two reset timeScale and the saved ghost counters before loading, so the next
 * scene starts unpaused with no bonus carried over.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseMenu : MonoBehaviour
{
    public Font font;

    private bool pause;

    public virtual void Start()
    {
        pause = false;
        // timeScale is global, so a scene left paused would otherwise start frozen.
        Time.timeScale = 1;
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("escape"))
            if (pause)
            {
                pause = false;
                Time.timeScale = 1;
            }
            else if (!pause)
            {
                pause = true;
                Time.timeScale = 0;
            }
    }

    public virtual void OnGUI()
    {
        GUI.skin.button.font = font;
        if (pause)
        {
            // The rows sit at -90, -20 and +50 from mid-height, 70 pixels apart, with
            // 50-pixel-tall buttons.
            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 90, 500, 50), "Main Menu"))
            {
                Time.timeScale = 1;
                PlayerPrefs.SetInt("gghostsscore", 0);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt("ghostmisses", 0);
                PlayerPrefs.Save();
                Application.LoadLevel("menu");
            }

            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 20, 500, 50), "Replay?"))
            {
                Time.timeScale = 1;
                PlayerPrefs.SetInt("gghostsscore", 0);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt("ghostmisses", 0);
                PlayerPrefs.Save();
                Application.LoadLevel("run with group art");
            }

            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 + 50, 500, 50), "Quit Game"))
                Application.Quit();
        }
    }
}
