/*
 * Sends the player to the static spawn position on contact; dead stays true during the 0.2 s
 * kinematic pause, and both statics are readable by other scripts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Die : MonoBehaviour {
	//check spawn position
	public static Vector3 spawnPosition;
	public static bool dead;
	void Main () {

	}
	//then send you to
	IEnumerator OnCollisionEnter(Collision theCollision) {
		if (theCollision.gameObject.name == "Player") {
			dead = true;
			theCollision.rigidbody.isKinematic = true;
			theCollision.transform.position = spawnPosition;
			yield return new WaitForSeconds(0.2f);
			theCollision.rigidbody.isKinematic = false;
			theCollision.rigidbody.AddForce(0f, -0.0001f, 0f);
			dead = false;
		}
	}

}
