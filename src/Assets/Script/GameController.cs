/*
 * Starts frozen on the title, toggles pause with Cancel in play, and while spawnMode is set fills
 * each interval step up to above the ball with random pads.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {
	public Transform ball;
	public GameObject padPrefab;
	public float interval;
	public bool spawnMode;
	public float maxHeight;

	bool paused;

	void Start()
	{
		Time.timeScale = 0;
		GameObject.Find("Canvas/Game Over").GetComponent<Text>().text = "Disk Jumper";
		maxHeight = 0;
	}

	void Update()
	{
		// Find only returns active objects, so pausing works only once the Play button has been
		// hidden.
		if (GameObject.Find ("Canvas/Play") == null) {
			if (Input.GetButtonDown ("Cancel") && (paused == true)) {
				paused = false;
				Time.timeScale = 1;
				GameObject.Find ("Canvas/Game Over").GetComponent<Text> ().text = string.Empty;
			} else if (Input.GetButtonDown ("Cancel") && (paused == false)) {
				paused = true;
				Time.timeScale = 0;
				GameObject.Find ("Canvas/Game Over").GetComponent<Text> ().text = "Game Paused";
			}
		}
	}
	
	void FixedUpdate()
	{
		// With interval 2 and ball y 2: (2+2)/2+1 = 3, times 2 gives 6.
		float ballHeight = (Mathf.Round ((ball.position.y + 1 * interval) / interval + 1)) * interval;
		
		//Make sure there isn't any blank space lower than player's height
		if (ballHeight > maxHeight + 1 * interval && spawnMode) {
			float spawnHeight = maxHeight + interval;
			while(spawnHeight <= ballHeight) {
				spawnPads(spawnHeight);
				spawnHeight += interval;
			}
			maxHeight = ballHeight;
		}
	}
	
	void spawnPads(float vertical)
	{
		if (spawnMode) {
			// The bound is re-evaluated each pass as 1 or 2, so two or three pads spawn per level.
			for (int i = 0; i <= Mathf.RoundToInt(Random.value) + 1; i++) {
				Vector3 spawnPosition = new Vector3 (2 * Mathf.Round (4 * (Random.value - 0.5f)), vertical, 2 * Mathf.Round (4 * (Random.value - 0.5f)));
				Instantiate (padPrefab, spawnPosition, Quaternion.identity);
			}
		}
	}
}
