/*
 * Moves this sprite back and forth between right and left at up to speed units per frame, starting
 * toward right. Its sprite comes from sp by the saved manquine index.
 */
using UnityEngine;

public class manquine_behave : MonoBehaviour {



	public GameObject right;
	public GameObject left;


	bool rightt;
	bool leftt;

	public float speed;
	
	public Sprite[] sp;


	 void Start ()
	{
	
		rightt = true;
		transform.GetComponent<SpriteRenderer>().sprite = sp[PlayerPrefs.GetInt("manquine")];
	
		leftt = false;
	}
	
	 void Update ()
	{
	
		if (rightt)
		{
			transform.position = Vector3.MoveTowards (transform.position, right.transform.position, speed);
	

			// The exact comparison works because MoveTowards lands on the target once it is within
			// one step.
			if (transform.position == right.transform.position)
			{
				rightt = false;
				leftt = true;
			}
		}

		if (leftt)
		{
			transform.position = Vector3.MoveTowards (transform.position, left.transform.position, speed);


			if (transform.position == left.transform.position)
			{
				leftt = false;
				rightt = true;
			}
		}


	}
}
