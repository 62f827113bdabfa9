/*
 * Escape flips a pause flag and sets the global Time.timeScale to 0 or 1 to match. While the game
 * is paused, three centered buttons load the menu scene, replay "level2", or quit. Both loading
 * buttons first restore timeScale and zero the two saved ghost counters, so the new scene runs at
 * normal speed and starts its score bonus at zero.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseMenu2 : MonoBehaviour
{
    public Font font;

    private bool pause;

    public virtual void Start()
    {
        pause = false;
        // timeScale persists across scenes, so it is forced to normal speed here.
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
            // The rows are placed at mid-height -90, -20 and +50, leaving 20-pixel gaps between
            // 50-pixel buttons.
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
                Application.LoadLevel("level2");
            }

            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 + 50, 500, 50), "Quit Game"))
                Application.Quit();
        }
    }
}
