/*
 * Escape pauses and resumes the game by setting the global Time.timeScale to 0 or 1. While paused,
 * two centered buttons are drawn: one clears two saved counters and loads the menu scene, and the
 * other quits.
 */
using System;
using UnityEngine;

[Serializable]
public class BossPause : MonoBehaviour
{
    public Font font;

    private bool pause;

    public virtual void Start()
    {
        pause = false;
        Time.timeScale = 1;
    }

    public virtual void Update()
    {
        // Update still runs at timeScale 0, so Escape can still unpause, and each press flips the
        // state.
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
            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 90, 500, 50), "Main Menu"))
            {
                // timeScale is global and survives scene loads, so it is set back to 1 before
                // leaving.
                Time.timeScale = 1;
                PlayerPrefs.SetInt("gghostsscore", 0);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt("ghostmisses", 0);
                PlayerPrefs.Save();
                Application.LoadLevel("menu");
            }

            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 20, 500, 50), "Quit Game"))
                Application.Quit();
        }
    }
}
