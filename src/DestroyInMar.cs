/*
 * Destroys this object when it touches the object named Terreno.
 */
using UnityEngine;

[System.Serializable]
public class DestroyInMar : MonoBehaviour {

	void OnCollisionEnter(Collision theCollision) {
				if (theCollision.gameObject.name == "Terreno") {
						Destroy (gameObject);
				}
		}

	void Main () {
	
	}
}
