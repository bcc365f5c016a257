using UnityEngine;

public class one_behave : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Drifts at 0.1 units per second, with the vector taken in local space.
		transform.Translate (transform.up*0.1f*Time.deltaTime);

	}
}
