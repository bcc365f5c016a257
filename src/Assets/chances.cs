/*
 * Makes this life icon transparent once manager.chances falls below its ind value.
 */
using UnityEngine;

using UnityEngine.UI;
public class chances : MonoBehaviour {

	public int ind;
	void Start ()
    {
		
	}
	
	
	void Update ()
    {
		if (manager.chances < ind)
        {
			transform.GetComponent<Image> ().color = new Color(1, 1, 1, 0);
		}
	}
}
