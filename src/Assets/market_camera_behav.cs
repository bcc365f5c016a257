/*
 * Slides the market camera at 0.5 units per frame to whichever anchor ball_pos requests through
 * rightt or leftt, starting at left. On arrival it clears the request and sets inleft or inright,
 * which ball_pos reads for its arrow colours and clicks.
 */
using UnityEngine;

public class market_camera_behav : MonoBehaviour {

	public GameObject right;
	public GameObject left;


	public bool rightt;
	public bool leftt;

	public bool inright;
	public bool inleft;
	
	void Start ()
	{
		inleft = true;
		transform.position = left.transform.position;
	}
	
	void Update ()
	{
	if (rightt)
		{
			transform.position = Vector3.MoveTowards (transform.position, right.transform.position, 0.5f);
			
	
			if(transform.position==right.transform.position)
			{
				inleft = false;
				inright = true;
				rightt = false;
			}
		}

		if (leftt)
		{
			transform.position = Vector3.MoveTowards (transform.position, left.transform.position, 0.5f);
	

			if (transform.position == left.transform.position)
			{
				inright = false;
				inleft = true;
				leftt = false;
			}
		}



	}
}
