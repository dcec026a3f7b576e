/*
 * Destroys its own object 3.1 seconds after it starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Poder0Destroy : MonoBehaviour {

	IEnumerator Start ()
	{
		yield return new WaitForSeconds (3.1f);
		
		Destroy(gameObject);
		
	}
	
}
