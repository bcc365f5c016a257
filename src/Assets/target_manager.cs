/*
 * Whenever ball_script sets spawn, creates one spawner object at a random point inside the min/max
 * box and clears the flag. Start clears the flag first.
 */
using UnityEngine;

public class target_manager : MonoBehaviour
{
	
	
	
	public static bool spawn;
	
	public float minx;
	public float miny;
	public float maxx;
	public float maxy;

	public GameObject spawner;
	// Use this for initialization
	void Start ()
	{
		spawn = false;
	}
	
	
	void Update ()
	{
	
		if (spawn) 
		{
			Instantiate (spawner, new Vector3 (Random.Range (minx, maxx), Random.Range (miny, maxy)), transform.rotation);
			spawn=false;

		}
	}
}
