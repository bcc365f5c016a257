/*
 * Opens a fixed external web page in the browser when clicked.
 */
using UnityEngine;

public class facebook : MonoBehaviour
{
	
	
	
	
	
	
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
	
	
	void OnMouseDown ()
	{
		Application.OpenURL("https://www.facebook.com/quareno999/?fref=ts");
	}
}
