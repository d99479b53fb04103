/*
 * Launches a falling body entering this trigger straight up at speed 10 and plays a sound.
 */
using UnityEngine;

public class Bounce : MonoBehaviour {
	public GameObject ball;
	void OnTriggerEnter(Collider ball){
		if (ball.GetComponent<Rigidbody>().velocity.y < 0) {
			ball.GetComponent<Rigidbody>().velocity = Vector3.up * 10;
			this.GetComponent<AudioSource>().Play();
		}
	}
}
