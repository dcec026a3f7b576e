using UnityEngine;
using System.Collections;

[System.Serializable]
public class CoinsCode : MonoBehaviour {
//En cada ciudad hay un texto en donde muestra todas las monedas recogidas por el jugador, este controla ese texto
	public Texture2D scoreText;
	public int score;
	
	void Update()
	{
		// Reloaded every frame, so the on-screen count also follows pickups saved by other
		// scripts.
		if (PlayerPrefs.HasKey("score"))
			score = PlayerPrefs.GetInt("score");
	}

	//funcion que controla la moneda y las sube cada vez que lea que tu personaje colisiona con ella, para luego destruir la moneda
	IEnumerator OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "Coin") {
			score = score+1;
			PlayerPrefs.SetInt("score", score);
			other.GetComponent<ParticleEmitter>().enabled = true;
			other.GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.3f);
			Destroy (other.gameObject);
		}
	}
	//funcion que en pantalla sale su imagen y el texto que aumenta cuando obtiene las monedas
	void OnGUI() 
	{
		// Sizes are screen fractions. On 1920x1080 the icon box is about 77x68 pixels, placed at
		// x≈1699, y≈14.
		GUI.Box(new Rect(Screen.width / 1.13f, Screen.height / 75f, Screen.width / 25f, Screen.height / 16f), scoreText);
		GUI.Box(new Rect(Screen.width / 1.075f, Screen.height / 55f, Screen.width / 15f, Screen.height / 18f), score.ToString());
	}
	void Main () {

	}
}
