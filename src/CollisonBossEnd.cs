/*
 * The first time the object named Boss hits this, it plays particles and sound, waits 8 seconds,
 * saves SavedLevel plus savedLevel as 1 and loads Credits; NewColide stops repeat runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CollisonBossEnd : MonoBehaviour {

	public bool NewColide = true;
	public string savedLevel;
	
	IEnumerator OnCollisionEnter (Collision theCollision) {
		if ((theCollision.gameObject.name == "Boss") && (NewColide == true)) {
			NewColide  = false;
						GetComponent<ParticleEmitter>().enabled = true;
						GetComponent<AudioSource>().Play();
						yield return new WaitForSeconds (8);
						PlayerPrefs.SetInt("SavedLevel" + savedLevel, 1);
						Application.LoadLevel ("Credits");	
				}
	}

	void Main () {
	
	}
}
