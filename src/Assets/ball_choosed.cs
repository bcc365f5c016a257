/*
 * Runs one market item for a ball (tag chsbl) or a manquine (tag chsmnq). While the market is
 * enabled, clicking an unbought item opens its purchase dialog and locks the market: child 1 if
 * the price is affordable, child 2 if not. Clicking a bought item saves its index as the current
 * choice. Each frame check or check2 is moved onto the chosen item.
 */
using UnityEngine;

public class ball_choosed : MonoBehaviour {


	public int price;
	public bool bought;
	public bool selected;
	public int index;
	GameObject check;
	GameObject check2;




	void Start ()
	{
		check = GameObject.Find ("check");
		check2 = GameObject.Find ("check2");
		bought = false;
		if (PlayerPrefs.GetInt (gameObject.name) == 1)
			bought = true;
	
	}
	
	void Update ()
	{
		if (gameObject.tag == "chsbl") {
			if (PlayerPrefs.GetInt ("ball_index") == index)
				check.transform.position = transform.position;
		}
		
		if (gameObject.tag == "chsmnq")
			if (PlayerPrefs.GetInt ("manquine") == index)
				check2.transform.position = transform.position;
		
	}


	void OnMouseDown ()
	{
		if (market_manager.enabal)
		{
		if (bought == false) {
			if (price > PlayerPrefs.GetInt ("money"))
				transform.GetChild (2).transform.GetComponent<buy> ().scale = true;




			if (price <= PlayerPrefs.GetInt ("money"))
				transform.GetChild (1).transform.GetComponent<buy> ().scale = true;
			market_manager.enabal=false;
		}


	
	
			if (bought == true && gameObject.tag == "chsbl")
				PlayerPrefs.SetInt ("ball_index", index);
		

		
		
		
			if (bought == true && gameObject.tag == "chsmnq")
				PlayerPrefs.SetInt ("manquine", index);
		}
	
	}
	
}
