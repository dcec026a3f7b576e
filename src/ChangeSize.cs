/*
 * Toggles the player between normal and small size when it enters this trigger, keeping the state
 * in the little PlayerPrefs flag so other scripts can see it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChangeSize : MonoBehaviour {

	public bool canchange = true;
	public int little;
	IEnumerator OnTriggerEnter(Collider other) { 
		if (other.gameObject.name == "Player")  {

			little = PlayerPrefs.GetInt("little");


			// canchange blocks further toggles for the 1 s the particles play, so re-entering
			// within that second does nothing.
			if (canchange == true) {
				if (little == 0){
					GetComponent<ParticleEmitter>().enabled = true;
					PlayerPrefs.SetInt ("little", 1);
					// Each toggle changes every axis by 0.6; for example, a scale of 1 becomes 0.4
					// and later goes back to 1.
					other.transform.localScale = other.transform.localScale - new Vector3(0.6f, 0.6f, 0.6f);

					canchange = false;

					yield return new WaitForSeconds(1);

					canchange = true;
					GetComponent<ParticleEmitter>().enabled = false; 
					GetComponent<ParticleEmitter>().ClearParticles();
				}
				else if (little == 1){
					GetComponent<ParticleEmitter>().enabled = true;
					PlayerPrefs.SetInt ("little", 0);
					other.transform.localScale = other.transform.localScale + new Vector3(0.6f, 0.6f, 0.6f);

					canchange = false;

					yield return new WaitForSeconds(1);

					canchange = true;	
					GetComponent<ParticleEmitter>().enabled = false; 
					GetComponent<ParticleEmitter>().ClearParticles();
				}
			}
		}
	}

	void Main () {
		little = PlayerPrefs.GetInt("little");
	}
}
