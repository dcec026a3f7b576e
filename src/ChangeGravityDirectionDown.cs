/*
 * On touch by the object named Player, sets global gravity to -y and hides and un-solidifies the
 * block for 2 seconds; gravity stays changed afterwards.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChangeGravityDirectionDown : MonoBehaviour {

	IEnumerator OnCollisionEnter(Collision theCollision) {
		if (theCollision.gameObject.name == "Player") {
			Physics.gravity = new Vector3(0, -10, 0);
			GetComponent<Collider>().isTrigger = true;
			GetComponent<Renderer>().enabled = false; 
			yield return new WaitForSeconds(2);

			GetComponent<Collider>().isTrigger = false;
			GetComponent<Renderer>().enabled = true; 
		}
	}
	void Main () {
	
	}
}
