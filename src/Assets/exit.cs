/*
 * Loads the scene numbered scene when a UI pointer presses down on this element.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class exit : MonoBehaviour,IPointerDownHandler {

    public int scene;
	void Start ()
    {
	
	}
	
	
	void Update ()
    {
	
	}

    public virtual void OnPointerDown(PointerEventData ped)
    {
        Application.LoadLevel(scene);
    }
}
