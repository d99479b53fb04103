/*
 * Pushes the ball across the ground plane by input axes times speed, with physics rotation frozen.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

	public float speed;

	void Start () {
			this.GetComponent<Rigidbody>().freezeRotation = true;
	}
	void FixedUpdate () {
			Vector3 movement = new Vector3 (Input.GetAxis ("Horizontal"), 0.0f, Input.GetAxis ("Vertical"));
			GetComponent<Rigidbody>().AddForce (movement * speed * Time.deltaTime);
	}
}
