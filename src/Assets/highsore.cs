/*
 * Shows the saved high score from PlayerPrefs in this Text every frame.
 */
using UnityEngine;

using UnityEngine.UI;
public class highsore : MonoBehaviour {
    Text txt;
    
	void Start ()
    {
        txt = transform.GetComponent<Text>();
	}
	
	
	void Update ()
    {
       
        txt.text = PlayerPrefs.GetInt("highscore").ToString();
	}
}
