/*
 * Launches a ball with a random upward push. When the player shoots, the ball is replaced by a
 * shot_ball: this happens either when touch.shoot fires while the ball is inside shooting_area, or
 * as soon as touch2.shoot fires. Entering a trigger tagged shont costs one chance.
 */
using UnityEngine;

public class ball_bahave : MonoBehaviour
{
	
    Rigidbody2D rb;
    bool inside;

    Animator anim;

    public GameObject shot_ball;

    float ti;
    bool once;
		// Use this for initialization
		void Start ()
    {
        once=false;
        ti = Mathf.Infinity;
        anim = transform.GetComponent<Animator>();
        inside=false;
        rb=transform.GetComponent<Rigidbody2D>();
        // The force is 150 to 300 sideways and 300 to 360 upward, e.g. (0.75, 1.1)*300 = (225,
        // 330).
        rb.AddForce(new Vector2(Random.Range(0.5f,1),Random.Range(1f,1.2f))*300);
		}
		
		// Update is called once per frame
		void Update ()
    {

        // Both shoot flags are static and cleared here, so one release converts only the first
        // ball that sees it.
        if ((inside&& touch.shoot)||(touch2.shoot&& !once))
        {
            Instantiate(shot_ball, transform.position, shot_ball.transform.rotation);
            touch.shoot = false;
            touch2.shoot = false;
            Destroy(gameObject);
            once = true;
        }



        if (Time.timeSinceLevelLoad - ti > 0.1f && inside && touch.shoot)
        {
            Instantiate(shot_ball, transform.position, shot_ball.transform.rotation);
            touch.shoot = false;
            Destroy(gameObject);
        }
        



	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "shooting_area")
        {
            inside = true;
           
        }

        if (col.tag == "shont")
        {
            manager.chances--;
        }


    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.name == "shooting_area")
        {
            inside = false;
           
        }
    }
}
