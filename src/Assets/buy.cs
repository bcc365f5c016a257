/*
 * Drives a purchase dialog that grows while scale is true and shrinks while it is false, centred
 * on the camera. ball_choosed and buying_child set the flag. Clicking the object named buying
 * spends the parent's price, saves the parent as bought under its name and selects it according to
 * this object's tag. Clicking the object named not only closes the dialog. Both re-enable the
 * market.
 */
using UnityEngine;

public class buy : MonoBehaviour 
{


    public bool scale;
	

	

	
	void Start ()
    {
        scale=false;
	}
	
	
	void Update ()
    {
        if (scale==true)
        {
            if (transform.localScale.x < 0.3f)
            {
                transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, 0);
                // With steps of 0.03 per frame the dialog reaches its full size of about 0.3 in
                // roughly ten frames.
                transform.localScale = new Vector3(transform.localScale.x + 0.03f, transform.localScale.y + 0.03f);
            }
        }
        if (scale == false)
        {
            if (transform.localScale.x > 0)
            {
                transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, 0);
                transform.localScale = new Vector3(transform.localScale.x - 0.03f, transform.localScale.y - 0.03f);
            }
        }
    }
	
	void OnMouseDown()
    {
        if (gameObject.name == "buying")
        {
            market_manager.enabal = true;
            transform.parent.GetComponent<ball_choosed>().bought = true;
            if(gameObject.tag=="chsbl")
            PlayerPrefs.SetInt("ball_index", transform.parent.GetComponent<ball_choosed>().index);
            if (gameObject.tag == "chsmnq")
                PlayerPrefs.SetInt("manquine", transform.parent.GetComponent<ball_choosed>().index);
			PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")-transform.parent.GetComponent<ball_choosed>().price);
			PlayerPrefs.SetInt (transform.parent.gameObject.name, 1);
            scale = false;
        }
        if (gameObject.name == "not")
        {

            market_manager.enabal = true;
            scale = false;
        }
    }
}
