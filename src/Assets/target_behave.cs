using UnityEngine;

public class target_behave : MonoBehaviour {

    public bool added;

    public GameObject destroyed;
	// Use this for initialization
	void Start ()
    {
        added = false;
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // ball_script sets added on a hit. The target leaves destroyed behind and removes itself.
        if(added)
        {
            Instantiate(destroyed, transform.position, transform.rotation);


            Destroy(gameObject);
        }
	
	}
}
