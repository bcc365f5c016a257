/*
 * Bobs the star up and down, switching direction every 0.3 s, until ball_script sets add. It then
 * moves toward (1.42, 5) at 0.2 units per frame and drops its star tag. A single time it also
 * plays its sound, asks star_manager for a new star and adds one money.
 */
using UnityEngine;

public class star_behave : MonoBehaviour 
{
	float ti;
	float another_t;

	public bool add;

	bool once;

	AudioSource aud;

	bool up;
	bool down;

	// Use this for initialization
	void Start ()
	{
		another_t=Mathf.Infinity;
		ti=Time.timeSinceLevelLoad;
		up = true;
	
		add=false;
	
		aud=transform.GetComponent<AudioSource>();

		once=false;
	}

	// Update is called once per frame
	void Update ()
	{
	

		if(Time.timeSinceLevelLoad-ti>0.3f)
			{
			if(up==true)
			{
				down=true;
				up=false;
				ti=Time.timeSinceLevelLoad;
				// The return skips movement in the frame where the direction flips.
				return;
			}
			else if(down==true)
			{
				ti=Time.timeSinceLevelLoad;
				down=false;
				up=true;
				return;
			}
		}

		if(add==false)
		{
			if(up==true)
			transform.Translate (transform.up*0.5f*Time.deltaTime);

		if(down==true)
			transform.Translate (transform.up*-0.5f*Time.deltaTime);

		}

		if (add == true)
		{
			transform.position=Vector3.MoveTowards(transform.position,new Vector3(1.42f,5,0),0.2f);
		
			gameObject.tag="Untagged";
			if(once==false)
			{
			aud.Play ();
			star_manager.spawn=true;
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")+1);
			once=true;

			}
		}



	}
}
