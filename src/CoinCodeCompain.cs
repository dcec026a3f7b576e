using UnityEngine;
using System.Collections;

[System.Serializable]
public class CoinCodeCompain : MonoBehaviour {

	public int score;

	public void Awake()
	{
		// With no saved score, the count starts from the inspector value.
		if (PlayerPrefs.HasKey("score"))
			score = PlayerPrefs.GetInt("score");
	}

	//funcion que controla la moneda y las sube cada vez que lea que tu personaje colisiona con ella, para luego destruir la moneda. En esta escena no le damos al
	//texto para que se lo muestre al jugador, ya que en estas ciudades no se muestran las monedas recogidas
	IEnumerator OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "Coin") {
			score = score+1;
			// Saved on every pickup so the total carries over between scenes.
			PlayerPrefs.SetInt("score", score);
			other.GetComponent<ParticleEmitter>().enabled = true;
			other.GetComponent<AudioSource>().Play();
			// The 0.3 second wait lets the coin's particles and sound start before it is removed.
			yield return new WaitForSeconds (0.3f);
			Destroy (other.gameObject);
		}
	}

	void Main () {

	}
}
