/*
 * After a frame-count wait, raises the object from height 14 each frame, then also slides it
 * toward negative x in growing steps.
 */
using UnityEngine;

public class Helico : MonoBehaviour {

	private Vector3 temp_y = new Vector3 (0, 0, 0);
	private float nouveau_y;
	private float ancien_y;
	private string t_y=string.Empty;
	private float waiting=0;
	private float vitesse=0;
	private float deplacement=0;



	void Update () {
		waiting += 0.1f;
		// About 400 frames at 0.1 each pass before the climb starts.
		if (waiting > 40) {
			vitesse += 0.1f;
			transform.position = new Vector3 (transform.position.x, vitesse + 14, transform.position.z);
			if (vitesse > 10) {
				deplacement+=0.01f;
				transform.position = new Vector3 (transform.position.x-deplacement, transform.position.y, transform.position.z);
			}
		}
	}
}
