/*
 * Drives the boss forward each physics step until it hits the object named Rayos, which stops its
 * animation, frees all rigidbody constraints and pulls it down; touching Suelo destroys that floor
 * object.
 */
using UnityEngine;

[System.Serializable]
public class BossExtrasMove : MonoBehaviour {

	public bool killed;
	public bool diying;
	public float speedBoss = 4.2f;
	public GameObject Attack;
	void FixedUpdate () {
		if (killed == false) {
			GetComponent<Rigidbody>().AddForce (transform.forward * speedBoss);
		}
		if (diying == true) {
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			GetComponent<Rigidbody>().AddForce (transform.up * -40);
		}
	}

	void OnCollisionEnter(Collision theCollision) {
		if (theCollision.gameObject.name == "Suelo") {
						Destroy (theCollision.gameObject);
				}
		if (theCollision.gameObject.name == "Rayos") {
			killed = true;
			diying = true;
			GetComponent<Animation>().Stop ();
				}
	}
	void Main () {
	
	}
}
