/*
 * A coroutine polls once per frame and shows one Unity Ads advertisement as soon as one is ready.
 */
using UnityEngine;
using System.Collections;

public class new_ads : MonoBehaviour {

	

	void Start ()
	{
		StartCoroutine ("Showwhenready");
	}
	
	
	void Update ()
	{
	
	}

	IEnumerator Showwhenready()
	{
		while(!UnityEngine.Advertisements.Advertisement.IsReady())
		{
			yield return null;

		}

		UnityEngine.Advertisements.Advertisement.Show ();
	}
}
