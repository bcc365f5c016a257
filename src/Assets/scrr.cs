/*
 * Clicking this object loads the scene numbered scene.
 */
using UnityEngine;

public class scrr : MonoBehaviour {


	
	
	public int scene;
	
	void Start ()
	{
		
	}
	
	
	void Update ()
	{
		
	}
	
	
	void OnMouseDown ()
	{
		Application.LoadLevel(scene);
	}
}
