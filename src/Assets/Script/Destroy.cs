/*
 * Removes this object once the tagged Player ball rises more than cutOff above it.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {
	public GameObject ball;
	public float cutOff;
	void Start()
	{
		this.ball = GameObject.FindWithTag("Player");
	}
	
	void FixedUpdate() 
	{
		if (this.ball.transform.position.y > this.transform.position.y + cutOff) {
			Object.Destroy(this.gameObject);
		}
	}
}
