/*
 * Breaks when the player touches it: effects play for 1 second, then it becomes an invisible
 * trigger for 5 seconds before turning solid and visible again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class CristalRoto : MonoBehaviour {
	//cuando colisionas con el objeto, se rompe y vuelve a aparecer a los 5 segundos

	IEnumerator OnCollisionEnter(Collision theCollision) {
		if (theCollision.gameObject.name == "Player") {
			GetComponent<ParticleEmitter>().enabled = true;
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (1);

			// Making it a trigger lets the player pass through while it is hidden.
			GetComponent<Collider>().isTrigger = true;
			GetComponent<Renderer>().enabled = false; 

			GetComponent<ParticleEmitter>().enabled = false; 
			GetComponent<ParticleEmitter>().ClearParticles ();

			yield return new WaitForSeconds (5);



			GetComponent<Collider>().isTrigger = false;
			GetComponent<Renderer>().enabled = true; 
		}
		
		
	}

	void Main () {
	
	}
}
