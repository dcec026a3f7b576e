/*
 * Destroys this object when it touches the object named Terreno2.
 */
using UnityEngine;

[System.Serializable]
public class DestroyBoss1 : MonoBehaviour {

	void OnCollisionEnter(Collision theCollision) {
				if (theCollision.gameObject.name == "Terreno2") {
						Destroy (gameObject);
				}
		}

	void Main () {
	
	}
}
