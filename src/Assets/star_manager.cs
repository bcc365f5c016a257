/*
 * Whenever spawn is set, places one new star at a random point inside the min/max box and clears
 * the flag.
 */
using UnityEngine;

public class star_manager : MonoBehaviour
{
	
	
	public static bool spawn;
	
	public float minx;
	public float maxx;
	public float miny;
	public float maxy;
	public GameObject star; 
	// Use this for initialization
	void Start ()
	{
	
	}
	
	
	void Update ()
	{
	
		if (spawn == true) 
		{
			Instantiate(star,new Vector3(Random.Range(minx,maxx),Random.Range(miny,maxy),0),transform.rotation);
			spawn=false;
		}



	}
}
