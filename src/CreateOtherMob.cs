using UnityEngine;

[System.Serializable]
public class CreateOtherMob : MonoBehaviour {
	//al colisionar con un objecto te transporta al punto determinado

	public Vector3 destination;

	void OnCollisionEnter(Collision theCollision) {
		if (theCollision.gameObject.name == "Monster1") {
			// Only an object named exactly Monster1 is moved, straight to the world-space
			// destination.
			theCollision.rigidbody.isKinematic = true;
			theCollision.rigidbody.transform.position = destination;
			theCollision.rigidbody.isKinematic = false;
				}
	}
	void Main () {
	
	}
}
