/*
 * When this object collides with the object named Terreno, it freezes its physics, moves to
 * spawnPosition1, and restores physics about 0.3 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OtherSpawn : MonoBehaviour {

	public Vector3 spawnPosition1;

	IEnumerator OnCollisionEnter(Collision theCollision)
	{
		if(theCollision.gameObject.name == "Terreno")
		{
			GetComponent<Rigidbody>().isKinematic = true;
			
			yield return new WaitForSeconds (0.01f);
			
			transform.position = spawnPosition1;
			
			yield return new WaitForSeconds (0.29f);
			
			GetComponent<Rigidbody>().isKinematic = false;
		}
	}
	
}
