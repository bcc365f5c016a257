/*
 * Makes the market's end arrows (LO_0 and LO_24) scroll buttons for market_camera_behav. Each
 * arrow turns green while the camera rests at its own end and white otherwise. Clicking LO_0 while
 * the camera is at the right end starts the move left; clicking LO_24 at the left end starts the
 * move right.
 */
using UnityEngine;

public class ball_pos : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.name == "LO_24")
		if(Camera.main.GetComponent<market_camera_behav>().inright)
			transform.GetComponent<SpriteRenderer>().color = Color.green;
	
		
		if (gameObject.name == "LO_24")
		if (!Camera.main.GetComponent<market_camera_behav>().inright)
			transform.GetComponent<SpriteRenderer>().color = Color.white;
	
		if (gameObject.name == "LO_0")
			if (Camera.main.GetComponent<market_camera_behav>().inleft)
				transform.GetComponent<SpriteRenderer>().color = Color.green;
		
		
		if (gameObject.name == "LO_0")
			if (!Camera.main.GetComponent<market_camera_behav>().inleft)
				transform.GetComponent<SpriteRenderer>().color = Color.white;
		
	
	}
	void OnMouseDown ()
	{
		if (gameObject.name == "LO_0")
			if (Camera.main.GetComponent<market_camera_behav>().inright)
		{
			Camera.main.GetComponent<market_camera_behav> ().leftt = true;
			// Clearing inright at once blocks a second click until the camera arrives and sets
			// inleft.
			Camera.main.GetComponent<market_camera_behav> ().inright = false;
		}
	
	if (gameObject.name == "LO_24")
		if( Camera.main.GetComponent<market_camera_behav>().inleft)
		{
			Camera.main.GetComponent<market_camera_behav> ().rightt = true;
			Camera.main.GetComponent<market_camera_behav> ().inleft = false;
		}
	
	
	}
}
