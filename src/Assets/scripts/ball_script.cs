/*
 * Throws the ball toward the Player-tagged object and scores it by the first trigger it meets;
 * done blocks any later outcome. A Finish hit scores 2 and breaks the target when the ball is
 * within 0.5 of it, otherwise it scores 1. A Finish hit also collects the star when the ball is
 * within 0.5 of it. A manquine or miss hit costs a chance.
 */
using UnityEngine;

public class ball_script : MonoBehaviour
{
	
	
	Rigidbody2D rb;
	
	CircleCollider2D coll;
	
	float ti;
	
	float x;
	float y;
	Vector2 distance;
	
	
	
	bool done;
	float tran;
	
	Vector3 star_distance;
	Vector3 target_distance;

	public GameObject one;
	public GameObject two;
	float tii;
		// Use this for initialization
		void Start ()
		{
		tii = Time.timeSinceLevelLoad;
		done=false;
		// The offset is taken from a point 0.2 right of the Player. Its x scales the sideways
		// force and its y picks the upward force.
		distance=transform.position-new Vector3(GameObject.FindGameObjectWithTag("Player").transform.position.x+0.2f,GameObject.FindGameObjectWithTag("Player").transform.position.y);
		// For example, a |distance.y| of 0.35 gives 650 and 1.0 gives 600. Outside every band (0.5
		// to 0.6, or 1.2 and up) y stays 0 and a force of 600 is used.
		if(distance.y<0.1f&&distance.y>=-0.1f)
		{
		y=700;
		}
		
		if(Mathf.Abs(distance.y)<0.2f&&Mathf.Abs(distance.y)>=0.1f)
		{
		y=680;
		}
		
		if(Mathf.Abs(distance.y)<0.3f&&Mathf.Abs(distance.y)>=0.2f)
		{
		y=670;
		}

		if(Mathf.Abs(distance.y)<0.4f&&Mathf.Abs(distance.y)>=0.3f)
		{
		y=650;
		}

		if(Mathf.Abs(distance.y)<0.5f&&Mathf.Abs(distance.y)>=0.4f)
		{
		y=600;
		}

		if(Mathf.Abs(distance.y)<0.9f&&Mathf.Abs(distance.y)>=0.6f)
		{
		y=680;
		}

		if(Mathf.Abs(distance.y)<1.2f&&Mathf.Abs(distance.y)>=0.9f)
		{
		y=600;
		}

		rb = transform.GetComponent<Rigidbody2D> ();
		coll = transform.GetComponent<CircleCollider2D> ();
		// The collider stays off until 0.45 s after launch, so no trigger fires before then.
		coll.enabled = false;

		// For example, distance.x = -0.5 gives (-400, y).
		if(y!=0)
		rb.AddForce (new Vector2(distance.x*800,y));
		
		if(y==0)
		rb.AddForce (new Vector2(distance.x*800,600));
		
		ti = Time.timeSinceLevelLoad;

		}
		
		// Update is called once per frame
		void Update ()
		{
		if (Time.timeSinceLevelLoad - tii > 4)
			Destroy(gameObject);
		// The offsets refresh only while no new target or star is pending; until then the previous
		// values are kept.
		if(target_manager.spawn==false&&Application.loadedLevelName=="game")
		target_distance=transform.position-GameObject.FindGameObjectWithTag("target").transform.position;

		if(star_manager.spawn==false&&Application.loadedLevelName=="game")
		star_distance=transform.position-GameObject.FindGameObjectWithTag("star").transform.position;

		if(Time.timeSinceLevelLoad-ti>0.45f)
		coll.enabled=true;

		}

		void OnTriggerEnter2D(Collider2D col)
	    {
		
	    if (col.tag == "manquine" && done==false)
		{
			rb.velocity=Vector2.zero;
			col.transform.GetComponent<AudioSource>().Play();
			gameObject.layer=9;
			manager.chances--;
			done=true;
		}

		 if (col.tag == "Finish" && 	done==false)
		{
			done=true;

			
			if(target_distance.magnitude<=0.5f&&Application.loadedLevelName=="game")
		    {	
				Instantiate(two,transform.position,transform.rotation);
				target_manager.spawn=true;
				GameObject.FindGameObjectWithTag("target").GetComponent<target_behave>().added=true;
				manager.score+=2;
			}
			
			if(target_distance.magnitude>0.5f&&Application.loadedLevelName=="game")
		    {
				manager.score++;
			Instantiate(one,transform.position,one.transform.rotation);
			}
			
			GetComponent<SpriteRenderer>().sortingOrder=-3;
			col.transform.GetComponent<AudioSource>().Play();
			
			if(star_distance.magnitude<=0.5f&&Application.loadedLevelName=="game")
		    
				GameObject.FindGameObjectWithTag("star").GetComponent<star_behave>().add=true;
				
			rb.velocity=Vector2.zero;
		}

		if (col.gameObject.tag == "miss" && done==false)
		{
			GetComponent<SpriteRenderer>().sortingOrder=-500;
			coll.enabled=false;
			manager.chances--;
			done=true;
		}


		}



}
