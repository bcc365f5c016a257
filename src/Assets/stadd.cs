/*
 * On start plays one of clip[0] to clip[3], chosen at random.
 */
using UnityEngine;

public class stadd : MonoBehaviour {

	public AudioClip[] clip;
	AudioSource src;
	
	
	
	
	
	void Start ()
	{
	src=transform.GetComponent<AudioSource>();
	Play(Random.Range(0,4));
	}
	
	
	void Update ()
	{
	
	}
	
	void Play(int cl)
	{
	src.clip=clip[cl];
	src.Play();
	}
}
