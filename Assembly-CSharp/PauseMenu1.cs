/*
 * Escape toggles a global pause through Time.timeScale. While paused, a centered three-button GUI
 * leads to the menu scene, replays "level1 hard", or quits. Before either scene load, timeScale
 * returns to 1 and the "gghostsscore" and "ghostmisses" prefs are zeroed, so the loaded level
 * neither starts frozen nor inherits the old ghost totals.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseMenu1 : MonoBehaviour
{
    public Font font;

    private bool pause;

    public virtual void Start()
    {
        pause = false;
        // This resets any timeScale of 0 carried over from the scene that loaded this one.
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
            // Each button is 500 wide at Screen.width / 2 - 250, so it is centered, and the rows
            // are 70 pixels apart.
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
                Application.LoadLevel("level1 hard");
            }

            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 + 50, 500, 50), "Quit Game"))
                Application.Quit();
        }
    }
}
