/*
 * Shows the last round's score, from manager.score, in this Text every frame.
 */
using UnityEngine;

using UnityEngine.UI;
public class menu_text : MonoBehaviour
{
	
	Text txt;
	void Start ()
	{
	txt=transform.GetComponent<Text> ();
	}
	
	void Update ()
	{
		txt.text = manager.score.ToString ();
	}
}
