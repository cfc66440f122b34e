/*
 * Counts key presses on the start screen, playing the attached sound each time and enabling one
 * more found object's renderer per press in a fixed order; the tenth press loads the Main scene.
 */
using UnityEngine;

public class StartScript : MonoBehaviour {

	public GameObject x1;
	public GameObject x2;
	public GameObject x3;
	public GameObject x4;
	public GameObject d1;
	public GameObject d2;
	public GameObject d3;
	public GameObject wdwdn;
	public GameObject metal;
	public int markCounter;
	
	// Use this for initialization
	void Start () {
		// Each name must exist in the scene, since the matching press reads that object's
		// renderer.
		x1 = GameObject.Find ("1x");
		x2 = GameObject.Find ("2x");
		x3 = GameObject.Find ("3x");
		x4 = GameObject.Find ("4x");

		d1 = GameObject.Find ("1d");
		d2 = GameObject.Find ("2d");
		d3 = GameObject.Find ("3d");

		wdwdn = GameObject.Find ("wdwdn");

		metal = GameObject.Find ("metal");
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.anyKeyDown) { //if at least one key has been pressed down once
			// Press nine shows metal and press ten loads Main; counts above ten match no branch.
			markCounter++;
			audio.Play();
			if (markCounter == 1){
				x1.renderer.enabled = true;
			}
			if (markCounter == 2){
				x2.renderer.enabled = true;
			}
			if (markCounter == 3){
				x3.renderer.enabled = true;
			}
			if (markCounter == 4){
				x4.renderer.enabled = true;
			}
			if (markCounter == 5){
				d1.renderer.enabled = true;
			}
			if (markCounter == 6){
				d2.renderer.enabled = true;
			}
			if (markCounter == 7){
				d3.renderer.enabled = true;
			}
			if (markCounter == 8){
				wdwdn.renderer.enabled = true;
			}
			if (markCounter == 9){
				metal.renderer.enabled = true;
			}
			if (markCounter == 10){
				Application.LoadLevel ("Main");
			}
		}
	}
}
