/*
 * Shows the saved money balance from PlayerPrefs in this Text every frame.
 */
using UnityEngine;

using UnityEngine.UI;
public class money_text : MonoBehaviour {
		
	Text txt;
	void Start ()
	{
		txt=transform.GetComponent<Text> ();
	}
	
	void Update ()
	{
		txt.text = PlayerPrefs.GetInt("money").ToString ();
	}
}
