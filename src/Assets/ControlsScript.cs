/*
 * Plays a random key sound on each key press, then, while a key stays held, switches once to a
 * random looping sound.
 */
using UnityEngine;

public class ControlsScript : MonoBehaviour {

	public GameObject karaokeBall;
	public AudioClip[] sounds;
	public AudioClip[] loopSounds;
	public float audioTimer;
	public float audioClipChange = 0.1f;
	public float maxAudioTimer = 0.3f;
	public float maxLoopTimer = 0.5f;
	public bool firstTime = true;

	// Use this for initialization
	void Start () {
		karaokeBall = GameObject.Find ("Karaoke Mark");
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.anyKey) {
			if (Input.anyKeyDown) {
				audio.clip = sounds [Random.Range (0, sounds.Length)];
				// Example: a 1.0 s clip with maxAudioTimer 0.3 gives 0.7, so the loop clip starts
				// after 0.6 s held.
				audioTimer = audio.clip.length - maxAudioTimer;
				audio.Play ();
				firstTime = true;
			}
			audioTimer -= Time.deltaTime;
			// firstTime stops this switch repeating every frame; the next key press re-arms it.
			if (audioTimer <= audioClipChange && firstTime == true) {
				audio.clip = loopSounds [Random.Range (0, loopSounds.Length)];
				audio.Play();
				firstTime = false;
			}
		}
	}
}
