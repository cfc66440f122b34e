/*
 * Plays a random music clip every maxMusicTimer seconds, the first only after one full interval
 * from start.
 */
using UnityEngine;

public class MusicScript : MonoBehaviour {

	public AudioClip[] musics;
	public float musicTimer;
	public float maxMusicTimer = 14.09f;

	// Update is called once per frame
	void Update () {
		if (musicTimer < maxMusicTimer) {
			musicTimer += Time.deltaTime;
		} else {
			audio.clip = musics[Random.Range(0, musics.Length)];
			audio.Play();
			musicTimer = 0;
		}
	}
}
