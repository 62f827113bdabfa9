/*
 * Plain data pairing a name with an integer score, both public and unset by the constructor.
 */
using UnityEngine;
     
    public class Scores {
        public int score;
        public string name;
         
        //Public Scores Constructor
        public Scores () {
             
        }
    }
