using UnityEngine;

[System.Serializable]
public class ExitMuseum : MonoBehaviour {
	//cambias de nivel al tocar con el personaje

	public string changinglevel;

	void OnCollisionEnter (Collision theCollision) {
		if (theCollision.gameObject.name == "Player") {
						// Loads the scene by name without saving progress, unlike ChangeLevel.
						Application.LoadLevel (changinglevel);
				}
		}
	void Main () {
	
	}
}
