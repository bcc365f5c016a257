/*
 * Clicking resets the score to zero and loads scene 2.
 */
using UnityEngine;

public class play_btn : MonoBehaviour
{
	
	
	void Start ()
	{
		
	}
	

	void Update ()
	{
		
	}
	
	
	void OnMouseDown ()
	{
		manager.score = 0;
		Application.LoadLevel(2);
	}
}
