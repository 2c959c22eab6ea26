using UnityEngine;

public class Rotator_axe : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Degrees per second around x and z, with no turn around y.
		transform.Rotate (new Vector3(40, 0 , 45) * Time.deltaTime);
	}
}
