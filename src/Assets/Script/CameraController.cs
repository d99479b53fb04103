/*
 * Keeps the camera at the ball's highest reached height, following its x and half its z, and
 * freezes it with a one-time death sound once the ball falls 20 below that height.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {
	public GameObject ball;
	private Vector3 offset;
	public float highest;
	private bool playDeath = true;
	void Start()
	{
		offset = transform.position;
	}
	void LateUpdate()
	{
		Vector3 moveCamTo;
		if (ball.transform.position.y > highest) {
			highest = ball.transform.position.y;
		}
		if (ball.transform.position.y < highest - 20) {
			if(playDeath) this.GetComponent<AudioSource>().Play();
			playDeath = false;
		} else {
			moveCamTo = new Vector3(ball.transform.position.x, highest, ball.transform.position.z / 2);
			transform.position = moveCamTo + offset;
		}
	}
}
