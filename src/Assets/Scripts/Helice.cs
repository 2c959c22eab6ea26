using UnityEngine;

public class Helice : MonoBehaviour {

	private float vitesse;

	// Update is called once per frame
	void Update () {
		// Grows by 1 per frame, so the spin in degrees per second keeps rising: 600 after 600
		// frames.
		vitesse++;
		transform.Rotate (new Vector3 (0, 0, vitesse) * Time.deltaTime);
	}
}
