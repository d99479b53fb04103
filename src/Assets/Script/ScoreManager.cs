/*
 * Shows the stored highscore at start and tracks the run's best height, read by Restart at game
 * over.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {
	Text scoreText;
	public Transform ball; 
	public int highscore;
	void Start()
	{
		highscore = 0;
		GameObject.Find ("Canvas/Highscore").GetComponent<Text> ().text = "Highscore: " + PlayerPrefs.GetInt ("highscore");
	}

	void Awake ()
	{
		Cursor.visible = true;
		scoreText = GetComponent<Text> ();
	}
	
	void Update ()
	{
		int height = Mathf.RoundToInt(ball.position.y) - 1; //Subtract 1 because the ball normally starts at height 1
		// Keeps the maximum, so falling never lowers the score.
		if (height > highscore) {
			highscore = height;
		}
		scoreText.text = "Score: " + highscore;
	}
}
