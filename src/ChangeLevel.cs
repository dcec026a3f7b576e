/*
 * On player contact, stores 1 under SavedLevel plus savedLevel, shows a video ad, then loads the
 * scene named changinglevel.
 */
using UnityEngine;

[System.Serializable]
public class ChangeLevel  : MonoBehaviour {

	public string changinglevel;
	public string savedLevel;

	void OnCollisionEnter (Collision theCollision) {
		if (theCollision.gameObject.name == "Player") {
			PlayerPrefs.SetInt("SavedLevel" + savedLevel, 1);
			AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID");
			Application.LoadLevel (changinglevel);
		}
	}
	void Main () {
	
	}
}
