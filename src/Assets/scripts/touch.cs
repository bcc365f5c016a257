/*
 * While the button is held, hachoud follows the pointer's x along y = -2.5. On release the static
 * shoot flag that ball_bahave reads is raised and the shoot animation starts; both are cleared
 * during the following 0.5 s.
 */
using UnityEngine;

public class touch : MonoBehaviour
{
	
	
	Vector2 screen_touch;
	
	bool move;
	
	public GameObject hachoud;
	
	public static bool shoot;
	
	
	float ti;
	
	
	
	void Start ()
	{
	move=false;
	shoot=false;
	ti=Mathf.Infinity;
	}
	
	
	void Update ()
	{
		if(Time.timeSinceLevelLoad-ti<0.5f)
			{
			hachoud.GetComponent<Animator>().SetBool("shoot",false);
			shoot=false;
			}
		hachoud.transform.position=new Vector2(screen_touch.x,-2.5f);
		
		if(Input.GetMouseButtonDown(0))
			move=true;
		
		if(Input.GetMouseButtonUp(0))
		 {
			move=false;
			shoot=true;
			hachoud.GetComponent<Animator>().SetBool("shoot",true);
			ti=Time.timeSinceLevelLoad;
		}
			
		if(move==true)
		screen_touch=Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,0));
		
	}
}
