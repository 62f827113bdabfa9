/*
 * Escape pauses and unpauses the game by setting the global Time.timeScale. While paused, three
 * centered buttons return to the menu scene, replay "level2 hard", or quit the application. Before
 * loading, each of the two scene buttons resets timeScale to 1 and zeroes the saved "gghostsscore"
 * and "ghostmisses" values, so nothing paused or scored carries into the next scene.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseMenu3 : MonoBehaviour
{
    public Font font;

    private bool pause;

    public virtual void Start()
    {
        pause = false;
        // Because timeScale is global, a 0 left by an earlier scene would freeze this one.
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
            // On a 1080-pixel-high screen, the buttons span y 450–500, 520–570 and 590–640.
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
                Application.LoadLevel("level2 hard");
            }

            if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 + 50, 500, 50), "Quit Game"))
                Application.Quit();
        }
    }
}
