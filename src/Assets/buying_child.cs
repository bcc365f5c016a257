/*
 * Clicking this child closes its parent's purchase dialog and re-enables the market.
 */
using UnityEngine;

public class buying_child : MonoBehaviour 
{

	
	
	void Start ()
    {
		
	}
	
	
	void Update ()
    {
	
	}
	void OnMouseDown ()
	{
		market_manager.enabal = true;
		transform.parent.GetComponent<buy> ().scale = false;
	}
}
