using UnityEngine;

public class jump : MonoBehaviour
{
	
	
	
	// Use this for initialization
	void Start()
	{}
	
	// Update is called once per frame
	void Update()
	{
		// Moves to build index 1 about six seconds after this scene loads.
		if(Time.timeSinceLevelLoad>6)
			Application.LoadLevel(1);
	}
}
