/*
 * Ends the game once the ball falls 20 below its peak: freezes time, stops spawning, shows Replay
 * and Quit, and shows the run score and stored highscore.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Restart : MonoBehaviour {
	Text restartMessage;
	private float highest;
	private bool dead;

	public Transform ball;
	public GameObject play;
	public GameObject quit;
	public GameObject ground;
	public Text fScore;
	public Text hScore;
	
	void Start()
	{
		restartMessage.text = string.Empty;
	}

	void Awake()
	{
		restartMessage = GetComponent<Text> ();
	}

	void Update()
	{
		int highscore;
		if (ball.position.y > highest) {
			highest = ball.position.y;
		}
		if (ball.position.y < highest - 20 && dead == false) {
			// The dead flag confines this to one pass, as Update keeps running while time is
			// frozen.
			dead = true;
			GameObject.Find ("Game Controller").GetComponent<GameController> ().spawnMode = false;
			Time.timeScale = 0;
			play.SetActive (true);
			quit.SetActive(true);
			EventSystem.current.SetSelectedGameObject (play);
			// Buttons.play reads this label to choose reloading the scene over a first start.
			GameObject.Find ("Canvas/Play/Text").GetComponent<Text> ().text = "Replay";
			Cursor.visible = true;
			GameObject.Find ("Canvas/Game Over").GetComponent<Text>().text = "Game Over";
			highscore = GameObject.Find ("Canvas/Score").GetComponent<ScoreManager> ().highscore;
			fScore.text += highscore.ToString();
			fScore.enabled = true;
			hScore.enabled = true;
			// Stored highscore is replaced only when this run beats it strictly; a missing key
			// reads as 0.
			if(highscore > PlayerPrefs.GetInt ("highscore")) {
				PlayerPrefs.SetInt("highscore",highscore);
				hScore.text = "New highscore!";
			}
			else {
				hScore.text += PlayerPrefs.GetInt ("highscore").ToString ();
			}
			GameObject.Find ("Canvas/Score").SetActive(false);
			GameObject.Find ("Canvas/Highscore").SetActive (false);
			GameObject.Find ("Canvas/Panel").GetComponent<Image>().enabled = true;
		}
	}
}
