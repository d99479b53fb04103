/*
 * Menu button handlers: quit, start play by unfreezing time, hiding the menu and enabling pad
 * spawning, or reload the scene once Restart has relabelled Play as Replay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Buttons : MonoBehaviour {

	public GameObject ground;

	public void quit()
	{
		Application.Quit();
		Debug.LogWarning("Quit game at " + Time.time);
	}

	public void play()
	{
		buttonNoise ();
		if (GameObject.Find ("Canvas/Play/Text").GetComponent<Text> ().text == "Replay") {
			Application.LoadLevel("Main");
		} else {
			Time.timeScale = 1;
			GameObject.Find ("Canvas/Quit").SetActive (false);
			GameObject.Find ("Canvas/Play").SetActive (false);
			GameObject.Find ("Canvas/Game Over").GetComponent<Text>().text = string.Empty;
			Cursor.visible = false;
			GameObject.Find ("Game Controller").GetComponent<GameController> ().spawnMode = true;
		}
	}

	void buttonNoise()
	{
		// Plays on a separate object kept across scene loads so a Replay reload doesn't cut the
		// sound off; destroyed after the clip's length.
		GameObject obj = new GameObject ();
		AudioSource aSource = obj.AddComponent <AudioSource>();
		aSource.clip = this.GetComponent<AudioSource>().clip;
		DontDestroyOnLoad (obj);
		Destroy (obj, aSource.clip.length);
		aSource.Play ();
	}
}
