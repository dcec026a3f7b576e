/*
 * Loads the scene named deadLevel as soon as the object named Player touches this one.
 */
using UnityEngine;

[System.Serializable]
public class DieBoss : MonoBehaviour {

	public string deadLevel;
	
	void OnCollisionEnter (Collision theCollision) {
		if (theCollision.gameObject.name == "Player") {
			Application.LoadLevel (deadLevel);
				}
		}
	void Main () {
	
	}
}
