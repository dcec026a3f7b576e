/*
 * When this ball hits the object named Player, it moves the player to the static spawn position,
 * waits 0.2 s, then destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BolaElectricaColision : MonoBehaviour {

	public static Vector3 spawnPosition;
	public static bool dead;
	void Main () {

	}

	IEnumerator OnCollisionEnter(Collision theCollision) {
		if (theCollision.gameObject.name == "Player") {
			dead = true;
			theCollision.rigidbody.isKinematic = true;
			theCollision.transform.position = spawnPosition;
			yield return new WaitForSeconds(0.2f);
			theCollision.rigidbody.isKinematic = false;
			// A tiny force wakes the body after the kinematic pause.
			theCollision.rigidbody.AddForce(0f, -0.0001f, 0f);
			dead = false;
			Destroy(gameObject);
		}
	}

}
