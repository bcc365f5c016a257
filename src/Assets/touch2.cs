/*
 * Each press spawns a copy of ball, and while the button is held the Player follows the pointer's
 * x. On release the shoot animation plays and shoot, which ball_bahave reads, is set for 0.2 s.
 * tut's peress flag mirrors whether the button is held.
 */
using UnityEngine;

public class touch2 : MonoBehaviour
{
	
	
	
	
	
	GameObject player;
	
	Vector3 pos;
	
	bool follow;

	public GameObject tut;

	public GameObject ball;
	
	public static bool shoot;

	float ti;
	
	
	void Start ()
	{
		
		
		ti = Mathf.Infinity;
		player=GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update ()
	{
	    
		if (Time.timeSinceLevelLoad - ti > 0.2f) 
		{
			shoot=false;
			player.GetComponent<Animator>().SetBool("shoot",false);
			// Resetting ti to infinity stops this reset from repeating until the next release.
			ti=Mathf.Infinity;
		}

		if(Input.GetMouseButtonDown(0))
		{
		Instantiate(ball,ball.transform.position,transform.rotation);
			follow=true;
		}

		
		if (Input.GetMouseButtonUp (0)) 
		{
			follow=false;

			player.GetComponent<Animator>().SetBool("shoot",true);

			shoot=true;

			ti=Time.timeSinceLevelLoad;
		}
			
			
		if (follow==true)
			pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		
		player.transform.position = new Vector3 (pos.x, player.transform.position.y, 0);

		if(follow==true)
			tut.transform.GetComponent<Animator>().SetBool("peress",true);

		if (follow == false)
			tut.transform.GetComponent<Animator>().SetBool("peress", false);
	}
}
