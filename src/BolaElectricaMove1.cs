/*
 * Pushes the ball along -x by 16 each physics step and destroys it on touching the object named
 * DisparadorReciver.
 */
using UnityEngine;

[System.Serializable]
public class BolaElectricaMove1 : MonoBehaviour {

	void FixedUpdate () {
		GetComponent<Rigidbody>().AddForce (-16, 0, 0);
	}

	void OnCollisionEnter(Collision theCollision) {
		if (theCollision.gameObject.name == "DisparadorReciver") {
						Destroy (gameObject);
				}
	}

	void Main () {

	}

}
