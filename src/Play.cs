/*
 * Builds two Unity-style levels and drives them from text commands. Levels registers both builders
 * by name, so it must run before Application.LoadLevel. Main then loads Title and passes each
 * stdin line to Run, which plays frames and returns a one-line state. Run tells the title level
 * from the main one by whether an object named Karaoke Mark exists.
 */
using System;
using UnityEngine;

public class Play {

	static string[] marks = { "1x", "2x", "3x", "4x", "1d", "2d", "3d", "wdwdn", "metal" };

	public static void Levels () {
		Application.levelBuilders ["Title"] = BuildTitle;
		Application.levelBuilders ["Main"] = BuildMain;
	}

	static void BuildTitle () {
		foreach (string mark in marks) {
			new GameObject (mark);
		}
		GameObject start = new GameObject ("Start");
		start.AddComponent<StartScript> ();
		start.AddComponent<AudioSource> ().clip = Clip ("intro");
	}

	static void BuildMain () {
		GameObject music = new GameObject ("Music");
		music.AddComponent<MusicScript> ().musics = new AudioClip[] { Clip ("track 1"), Clip ("track 2") };
		music.AddComponent<AudioSource> ();
		new GameObject ("Karaoke Mark").AddComponent<KaraokeScript> ().xMover = 5;
		GameObject lyrics = new GameObject ("Lyrics");
		lyrics.AddComponent<TextMesh> ();
		lyrics.AddComponent<KaraokeTextScript> ().metalLyrics = new string[] { "Raise the horns", "Metal never sleeps" };
		GameObject controls = new GameObject ("Controls");
		ControlsScript controlsScript = controls.AddComponent<ControlsScript> ();
		controlsScript.sounds = new AudioClip[] { Clip ("shout 1"), Clip ("shout 2") };
		controlsScript.loopSounds = new AudioClip[] { Clip ("scream") };
		controls.AddComponent<AudioSource> ();
	}

	static AudioClip Clip (string name) {
		return new AudioClip { name = name, length = 1 };
	}

	public static string Run (string line) {
		string[] words = line.Split (' ');
		float seconds;
		// A one-word command such as press fails to parse, which leaves seconds at 0, so it plays
		// a single frame.
		float.TryParse (words [words.Length - 1], out seconds);
		bool key = words [0] != "wait";
		// Frames are 0.02 s long, so hold 0.3 gives 15 frames. The key is held on each of them and
		// reported as newly pressed only on the first.
		for (int frame = 0; frame < Math.Max (1, (int) Math.Round (seconds * 50)); frame++) {
			Application.PlayFrame (0.02f, key, key && frame == 0);
		}
		GameObject ball = GameObject.Find ("Karaoke Mark");
		if (ball == null) {
			string shown = "shown:";
			foreach (string mark in marks) {
				if (GameObject.Find (mark).renderer.enabled) {
					shown += " " + mark;
				}
			}
			return shown;
		}
		return "ball " + ball.transform.position.x + " " + ball.transform.position.y.ToString ("0.0") + " | " + GameObject.Find ("Lyrics").GetComponent<TextMesh> ().text;
	}

	static void Main () {
		Levels ();
		Application.LoadLevel ("Title");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Console.WriteLine (Run (line));
		}
	}
}
