/*
 * Keeps the shared score and chances and shows the score. It loads scene 1 at zero chances and
 * saves new high scores.
 */
using UnityEngine;

using UnityEngine.UI;
public class manager : MonoBehaviour
{
	
	
	
	public static int score;
	
	public Text txt;
	
	public static int chances;
	
	
	void Start()
	{
		chances = 3;
		score = 0;
		
	}
	
	
	void Update()
	{
		
		
		txt.text = score.ToString();
		
		if (chances == 0)
			Application.LoadLevel(1);
		
		if(score>PlayerPrefs.GetInt("highscore"))
		PlayerPrefs.SetInt("highscore",score);
	}
}
