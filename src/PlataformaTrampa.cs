/*
 * When the Player collides with this platform, it becomes a non-solid trigger and turns invisible
 * for five seconds, then becomes solid and visible again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlataformaTrampa : MonoBehaviour {

	IEnumerator OnCollisionEnter(Collision theCollision)
	{
		if(theCollision.gameObject.name == "Player")
		{
			GetComponent<Collider>().isTrigger = true;
			
			GetComponent<Renderer>().enabled = false;
			
			yield return new WaitForSeconds (5);
			
			GetComponent<Collider>().isTrigger = false;
			
			GetComponent<Renderer>().enabled = true;
		}
	}

}
