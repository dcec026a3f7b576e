/*
 * Plays the Palanca animation when the Player enters the trigger, then sets a shared static flag
 * after 0.9 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PalancaScript : MonoBehaviour {

	[System.NonSerialized]
	public static bool PalancaActive;

	void Awake()
	{
		// Statics outlive scene loads, so each scene starts with the flag cleared.
		PalancaActive = false;
	}

	IEnumerator OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "Player" && !PalancaActive)
		{
			GetComponent<Animation>().Play("Palanca");
			
			yield return new WaitForSeconds (0.9f);
			
			PalancaActive = true;
		}
	}

}
