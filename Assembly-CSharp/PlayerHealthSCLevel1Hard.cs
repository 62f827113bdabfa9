/*
 * Handles a player with one hit point against Chair objects. Touching one destroys the chair and
 * raises the animator's Hit flag. When health is 1 or less, it also raises Death and plays the
 * death sound. Hit lowers health and clears the flag after 0.05 s. Death freezes time, enables
 * GameOverGUILevel1Hard and destroys the arrow and pause objects.
 */
using UnityEngine;
using System.Collections;

public class PlayerHealthSCLevel1Hard : MonoBehaviour {

    //Animator Controller
    public Animator animate;

    public int health = 1;
    public AudioClip deathsound;
    public GameObject arrow;
    public GameObject pause;
    

    // Use this for initialization
    void Start () {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("gghostsscore", 0);
        PlayerPrefs.Save();

    }

    void OnTriggerEnter2D(Collider2D other)
    {
		if(other.tag == "Chair")
        {
            Destroy(other.gameObject);
            animate.SetBool("Hit", true);
		
            // With the default health of 1, the first Chair starts the death animation.
            if (health <= 1)
            {
                animate.SetBool("Death", true);
                AudioSource.PlayClipAtPoint(deathsound, transform.position);
            }
        }
    }

    IEnumerator Hit()
    {
        health -- ;
        //Wait for Animation To be done
        yield return new WaitForSeconds(0.05f);
        animate.SetBool("Hit", false);
    }

    void Death()
    {
        Time.timeScale = 0;
        transform.gameObject.GetComponent<GameOverGUILevel1Hard>().enabled = true;
        Destroy(arrow);
        Destroy(pause);
    }
}
