/*
 * Respawns the player at the static spawn position on contact and also undoes the small state: a
 * small player is grown back by 0.6 per axis and little is reset to 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DieExtras : MonoBehaviour {

	public static Vector3 spawnPosition;
	public static bool dead;
	public int little;
	void Main () {
		little = PlayerPrefs.GetInt("little");
	}
	
	IEnumerator OnCollisionEnter(Collision theCollision) {
		if (theCollision.gameObject.name == "Player") {

			little = PlayerPrefs.GetInt("little");

			// A little value other than 0 or 1 skips the respawn entirely.
			if (little == 0){
				dead = true;
				theCollision.rigidbody.isKinematic = true;
				theCollision.transform.position = spawnPosition;
				yield return new WaitForSeconds(0.2f);
				theCollision.rigidbody.isKinematic = false;
				theCollision.rigidbody.AddForce(0f, -0.0001f, 0f);
				dead = false;
						}
			else if (little == 1){
				dead = true;
				theCollision.rigidbody.isKinematic = true;
				theCollision.transform.position = spawnPosition;
				// Scale is restored before the 0.2 s pause, so the player reappears at normal
				// size.
				theCollision.transform.localScale = theCollision.transform.localScale + new Vector3(0.6f, 0.6f, 0.6f);
				PlayerPrefs.SetInt("little", 0);

				yield return new WaitForSeconds(0.2f);

				theCollision.rigidbody.isKinematic = false;
				theCollision.rigidbody.AddForce(0f, -0.0001f, 0f);

	

				dead = false;
			}
			}
	}
}
