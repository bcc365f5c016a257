/*
 * Spawns the market-selected prefab ball[ball_index] every count seconds. Past scores of 10, 20,
 * 30 and 40, the interval drops from 2 s to 1.8, 1.5, 1.2 and 1 s.
 */
using UnityEngine;

public class spawner : MonoBehaviour
{
	
	
	public GameObject[] ball;
	
	
	
	
	float ti;


	float count;
		// Use this for initialization
		void Start ()
		{
		count=2;
		ti=Time.timeSinceLevelLoad;
		}
		
		// Update is called once per frame
		void Update ()
		{
	
	if (manager.score > 10)
		count = 1.8f;

	if (manager.score > 20)
		count = 1.5f;
	if (manager.score > 30)
		count = 1.2f;
	
	if (manager.score > 40)
		count = 1f;

	
	
		if(Time.timeSinceLevelLoad-ti>count)
		{
			Instantiate(ball[PlayerPrefs.GetInt("ball_index")],transform.position,transform.rotation);
			ti=Time.timeSinceLevelLoad;

		}
		}


}
