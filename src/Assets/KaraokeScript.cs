using UnityEngine;

public class KaraokeScript : MonoBehaviour {

	public float amplitudeX = 10f;
	public float amplitudeY = 5f;
	public float omegaX = 1f;
	public float omegaY = 5f;
	public float index;
	public float xPos;
	public float xMover;
	public float maxPos = 30f;
	public float holdTimer;
	public float maxHoldTimer = 0.3f;

	// Use this for initialization
	void Start () {
		GameObject music = GameObject.Find ("Music");
		// Needs a "Music" object with a MusicScript. The bounce speed is tied to the music length,
		// e.g. 14.09 / 2 = 7.045.
		omegaY = music.GetComponent<MusicScript>().maxMusicTimer / 2;
	}

	public void Update () {
		index += Time.deltaTime;
		// Abs keeps the ball at or above 0, so it bounces rather than swings.
		float y = Mathf.Abs (amplitudeY * Mathf.Sin (omegaY * index));
		if (Input.anyKeyDown) { //if at least one key has been pressed down once
			xPos += xMover;
			// Wrapping to 0 is what KaraokeTextScript watches for to change the lyric.
			if (xPos > maxPos){
				xPos = 0;
			}
			holdTimer = 0.1f;
		}

		if (Input.anyKey) { //if at least a key is being held down
			// Counts only while above zero. After a repeat step it stays at 0 until the next
			// press.
			if (holdTimer < maxHoldTimer && holdTimer > 0) {
				holdTimer += Time.deltaTime;
			} 
			if (holdTimer >= maxHoldTimer) {
				xPos += xMover;
				holdTimer = 0;
				if (xPos > maxPos){
					xPos = 0;
				}
			}
		}
		transform.localPosition = new Vector3 (xPos, y, 0);
	}
}
