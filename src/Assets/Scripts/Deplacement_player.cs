/*
 * Each physics step logs a line per held movement key, then sets the attached Rigidbody's velocity
 * and roll from the Horizontal and Vertical axes.
 */
using UnityEngine;

[System.Serializable]
public class Deplacement_player : MonoBehaviour {

	public float speed;
	public float tilt;

	void FixedUpdate(){
		if (Input.GetKey (KeyCode.Z)) {
			Debug.Log("J'avance ma gueule!!");
		}
		if (Input.GetKey (KeyCode.S)) {
			Debug.Log("Je recule ma gueule!!");
		}
		if (Input.GetKey (KeyCode.Q)) {
			Debug.Log("Jvais à gauche (gauchiste de mes couilles !");
		}
		if (Input.GetKey (KeyCode.D)) {
			Debug.Log("Facho !!!!");
		}
		if (Input.GetKey (KeyCode.Space)) {
			Debug.Log("Oui aloooors heu.. Jvais vers le ciel tout ça!");
		}
		if (Input.GetKey (KeyCode.LeftAlt)) {
			Debug.Log("Bande de batards désactivez la gravité !!!");
		}
		float moveHorizontal = Input.GetAxis ("Horizontal");
		float moveVertical = Input.GetAxis ("Vertical");
		
		Vector3 movement = new Vector3 (moveHorizontal, 0.0f, moveVertical);
		
		GetComponent<Rigidbody>().velocity = movement * speed;
		
		// Roll follows sideways speed: speed 10, tilt 4 and full right input give velocity.x 10
		// and roll -40 degrees; pitch and yaw stay zero.
		GetComponent<Rigidbody>().rotation = Quaternion.Euler (0.0f, 0.0f, GetComponent<Rigidbody>().velocity.x * -tilt);
	}
}
