/*
 * On click, it makes the collider a trigger, enables the particles and hides the renderer, then
 * destroys the object 5.9 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlataformaDestruible : MonoBehaviour {

	IEnumerator OnMouseDown()
	{
		GetComponent<Collider>().isTrigger = true;
		
		GetComponent<ParticleEmitter>().enabled = true;
		
		GetComponent<Renderer>().enabled = false;
		
		yield return new WaitForSeconds (5.9f);
		
		Destroy(gameObject);
	}

}
