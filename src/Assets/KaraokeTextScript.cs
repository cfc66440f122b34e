/*
 * Shows a random lyric on its TextMesh each time the karaoke mark's world x position becomes
 * exactly zero.
 */
using UnityEngine;

public class KaraokeTextScript : MonoBehaviour {

	public GameObject karaokeBall;
	public bool alreadyChanged;
	public string[] metalLyrics;

	// Use this for initialization
	void Start () {
		karaokeBall = GameObject.Find ("Karaoke Mark");
	}
	
	// Update is called once per frame
	void Update () {
		if (karaokeBall.transform.position.x == 0) {
			// alreadyChanged allows one change per visit to zero; it resets once x leaves zero.
			if (alreadyChanged == false) {
				GetComponent<TextMesh>().text = metalLyrics [Random.Range (0, metalLyrics.Length)];
				alreadyChanged = true;
			}
		}
		else {
			alreadyChanged = false;
		}
	}
}
