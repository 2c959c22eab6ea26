using UnityEngine;

/// <summary>
/// Free camera moved with ZQSD. Translation steps are per frame, while rotation uses
/// Time.deltaTime.
/// </summary>
public class CameraMoves : MonoBehaviour {

	float distance = 0.25f;
	
	void Update() {

		//par défaut, pas de déplacement vertical
		float increase_speed=0;

		//condition de maintient du changement (*12 de vitesse)
		if (Input.GetKey (KeyCode.LeftShift)) {
			// Shift raises the step from 0.25 to 3 units, twelve times faster.
			distance = 3;
		} else { //remise a zero de la vitesse, en cas de relachement du shift
			distance = 0.25f;
		}

		if (Input.GetKey(KeyCode.Q)) {
			transform.position += -transform.right * distance;
		}
		else if (Input.GetKey(KeyCode.D)){
			transform.position += transform.right * distance;
		}

		if (Input.GetKey(KeyCode.Z)) {
			transform.position += transform.forward * distance;
		}

		else if (Input.GetKey(KeyCode.S)){
			transform.position += -transform.forward * distance;
		}

		// The bound is checked before the step, so altitude can pass 130 or 1 by one step. From y
		// = 129.9 with Shift held, one frame reaches 132.9.
		if (Input.GetKey (KeyCode.Space) && transform.position.y<130) {
			increase_speed=distance;
		} else if (Input.GetKey (KeyCode.LeftAlt) && transform.position.y>1) {
			increase_speed=-distance;
		} else {
			increase_speed=0;
		}
			
		
		if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow)){ //tourner la camera horizontalement vers la gauche
			
			//tourner la camera vers la gauche avec l'axe de rotation vers le bas (y)
			transform.Rotate(Vector3.down, Time.deltaTime * 50);
			// Only one rotation key acts per frame. Each gives 50 degrees a second around the
			// local axis plus 1 a second around the world axis.
			transform.Rotate(Vector3.down, Time.deltaTime, Space.World);
		}
		else if (Input.GetKey(KeyCode.E) || Input.GetKey(KeyCode.RightArrow)){ //tourner la camera horizontalement vers la droite
			
			//tourner la camera vers la droite avec l'axe de rotation vers le haut (y)
			transform.Rotate(Vector3.up, Time.deltaTime * 50);
			transform.Rotate(Vector3.up, Time.deltaTime, Space.World);
		}
		else if (Input.GetKey(KeyCode.UpArrow)){ //vertex up
			
			//tourner la camera vers le haut avec l'axe de rotation vers la gauche (x)
			transform.Rotate(Vector3.left, Time.deltaTime * 50);
			transform.Rotate(Vector3.left, Time.deltaTime, Space.World);
		}
		else if (Input.GetKey(KeyCode.DownArrow)){ //vertex down
			
			//tourner la camera vers le bas avec l'axe de rotation vers la droite (x)
			transform.Rotate(Vector3.right, Time.deltaTime * 50);
			transform.Rotate(Vector3.right, Time.deltaTime, Space.World);
		}

		//rester bien droit dans les cieux !
		if (Input.GetKey(KeyCode.RightShift)){
			// Clears pitch and roll and keeps the heading.
			transform.eulerAngles = new Vector3(0, transform.rotation.eulerAngles.y,0);
		}

		//convertion de la variable en vecteur pour bouger en y au lieu d'envoyer la modif en paramètre de Z et tout perturber
		Vector3 monter_descendre = new Vector3 (0, increase_speed, 0);

		// Moves along world Y, so climbing ignores the camera's pitch.
		transform.position += monter_descendre;
	}
}
