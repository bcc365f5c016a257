using UnityEngine;

public class market_manager : MonoBehaviour {


	/// <summary>
	/// Static gate shared by the shop scripts. It is false while a purchase popup is open.
	/// </summary>
	public static bool enabal;
	// Use this for initialization
	void Start () {
		enabal = true;
	}
	
	// Update is called once per frame
	void Update ()
    {
		Debug.Log (enabal);
	}
}
