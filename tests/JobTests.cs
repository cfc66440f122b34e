/*
 * xUnit tests that drive the built levels through Play.Run and inspect the objects it creates. The
 * constructor registers the builders and loads Main for each test instance, so most tests start on
 * the main level with fresh objects; the title test reloads Title itself. Expected values follow
 * from 0.02-second frames: a press is one frame with the key down, and a hold of n seconds is n*50
 * frames.
 */
using UnityEngine;
using Xunit;

public class JobTests {

	public JobTests () {
		Play.Levels ();
		Application.LoadLevel ("Main");
	}

	[Fact]
	public void TitleShowsOneMarkAPressAndOpensMainOnTheTenth () {
		Application.LoadLevel ("Title");
		// With no key pressed, no mark shows. Each press then reveals the next mark in order, and
		// the tenth press leaves Title for Main, where the ball line appears.
		Assert.Equal ("shown:", Play.Run ("wait 1"));
		string shown = "shown:";
		foreach (string mark in "1x 2x 3x 4x 1d 2d 3d wdwdn metal".Split (' ')) {
			shown += " " + mark;
			Assert.Equal (shown, Play.Run ("press"));
		}
		Assert.StartsWith ("ball ", Play.Run ("press"));
	}

	[Fact]
	public void MusicPlaysATrackOnceMaxMusicTimerHasPassed () {
		MusicScript music = GameObject.Find ("Music").GetComponent<MusicScript> ();
		Play.Run ("wait 14");
		Assert.Null (music.audio.clip);
		Play.Run ("wait 0.2");
		Assert.Contains (music.audio.clip, music.musics);
	}

	[Fact]
	public void BallStepsOnAPressAndAHoldAndIsBackAtZeroPastMaxPos () {
		Assert.StartsWith ("ball 5 ", Play.Run ("press"));
		// 0.3 seconds is 15 held frames with the key down only on the first, and the ball is
		// expected to move from 5 to 15.
		Assert.StartsWith ("ball 15 ", Play.Run ("hold 0.3"));
		Play.Run ("press");
		Play.Run ("press");
		Assert.StartsWith ("ball 30 ", Play.Run ("press"));
		Assert.StartsWith ("ball 0 ", Play.Run ("press"));
	}

	[Fact]
	public void LyricsChangeEachTimeTheBallIsBackAtZero () {
		KaraokeTextScript lyrics = GameObject.Find ("Lyrics").GetComponent<KaraokeTextScript> ();
		TextMesh textMesh = lyrics.GetComponent<TextMesh> ();
		Play.Run ("wait");
		textMesh.text = null;
		Play.Run ("wait 1");
		Assert.Null (textMesh.text);
		for (int press = 0; press < 7; press++) {
			Play.Run ("press");
		}
		Assert.Contains (textMesh.text, lyrics.metalLyrics);
	}

	[Fact]
	public void ControlsPlayASoundThenALoopSoundWhileTheKeyIsHeld () {
		ControlsScript controls = GameObject.Find ("Controls").GetComponent<ControlsScript> ();
		Play.Run ("press");
		Assert.Contains (controls.audio.clip, controls.sounds);
		Play.Run ("hold 1");
		Assert.Contains (controls.audio.clip, controls.loopSounds);
	}
}
