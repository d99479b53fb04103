// Stands in for Unity's player and the Main scene: builds the scene's objects, runs frames on typed commands and prints the screen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class MainScene {
	static GameObject Child(string name, GameObject parent) => new GameObject(name) { parent = parent };

	static Text Label(string name, GameObject parent, string text = "") {
		var label = Child(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static GameObject Pad(string name, float width) {
		var pad = new GameObject(name);
		pad.AddComponent<Collider>().size = new Vector3(width, 0.2f, width);
		pad.AddComponent<Bounce>();
		pad.AddComponent<AudioSource>();
		return pad;
	}

	static void Build() {
		var ball = new GameObject("Ball") { tag = "Player" };
		ball.transform.position = new Vector3(0, 1, 0);
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>().size = new Vector3(1, 1, 1);
		ball.AddComponent<PlayerController>().speed = 500;
		var disk = Pad("Disk", 2);
		disk.active = false;
		disk.AddComponent<Destroy>().cutOff = 10;
		var ground = Pad("Ground", 10);
		var cam = new GameObject("Main Camera");
		cam.transform.position = new Vector3(0, 3, -10);
		cam.AddComponent<CameraController>().ball = ball;
		cam.AddComponent<AudioSource>();

		var canvas = new GameObject("Canvas");
		canvas.AddComponent<Buttons>().ground = ground;
		canvas.AddComponent<AudioSource>().clip = new AudioClip { length = 0.1f };
		Label("Game Over", canvas);
		var play = Child("Play", canvas);
		Label("Text", play, "Play");
		var quit = Child("Quit", canvas);
		Label("Text", quit, "Quit");
		Child("Panel", canvas).AddComponent<Image>().enabled = false;
		Label("Highscore", canvas);
		Label("Score", canvas).gameObject.AddComponent<ScoreManager>().ball = ball.transform;
		var restart = Label("Restart", canvas).gameObject.AddComponent<Restart>();
		restart.ball = ball.transform;
		restart.play = play;
		restart.quit = quit;
		restart.ground = ground;
		restart.fScore = Label("Final Score", canvas, "Score: ");
		restart.hScore = Label("Final Highscore", canvas, "Highscore: ");
		restart.fScore.enabled = restart.hScore.enabled = false;

		var game = new GameObject("Game Controller").AddComponent<GameController>();
		game.ball = ball.transform;
		game.padPrefab = disk;
		game.interval = 3;
	}

	static void Show() {
		var texts = Engine.all.Where(o => o.live).Select(o => o.GetComponent<Text>()).Where(t => t != null && t.enabled && t.text != "").Select(t => t.text);
		var disks = Engine.all.Where(o => o.live && o.GetComponent<Destroy>() != null).Select(o => o.transform.position);
		Console.WriteLine(string.Join(" | ", texts) + " | ball " + GameObject.Find("Ball").transform.position + " | camera " + GameObject.Find("Main Camera").transform.position + " | disks " + string.Join(" ", disks));
	}

	static void Main() {
		Engine.load = Build;
		Build();
		Engine.Frame();
		Show();
		for (string line; (line = Console.ReadLine()) != null; ) {
			var word = line.Split(' ');
			if (word[0] == "cancel") Input.down.Add("Cancel");
			if (word[0] is "h" or "v") Input.axes[word[0] == "h" ? "Horizontal" : "Vertical"] = float.Parse(word[1]);
			// a button is clicked only while it is shown
			if (word[0] is "play" or "quit" && GameObject.Find(word[0] == "play" ? "Canvas/Play" : "Canvas/Quit") != null) Engine.Call(GameObject.Find("Canvas").GetComponent<Buttons>(), word[0]);
			if (Application.quitting) return;
			// Frames run only when a line is read, one by default or as many as a leading number
			// gives, unlike Unity's player, which keeps running frames on its own.
			for (int n = int.TryParse(word[0], out n) ? n : 1; n > 0; n--) Engine.Frame();
			Show();
		}
	}
}
