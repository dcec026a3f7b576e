using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class Explosion : MonoBehaviour {
	//controla las explosiones, cuando el personaje colisiona con la explosion lo envia hacia arriba y activa las particulas de la explosion y el
	//audio

	public int canPower;
		
	/// <summary>
	/// Only a starting value. Update overwrites it from PlayerPrefs every frame, and a missing key
	/// reads as 0.
	/// </summary>
	public Explosion()
	{
		canPower = 1;
	}
	void Update()
	{
		//variable si tiene o no poder
		canPower = PlayerPrefs.GetInt("canPower");
	}
	/// <summary>
	/// OnCollisionStay fires every physics step while touching, so the upward 535 force is added
	/// repeatedly and each call starts its own effect coroutine.
	/// </summary>
	IEnumerator OnCollisionStay(Collision theCollision) {
		//si tiene el poder necesario
		if(canPower == 1)
		{
			if (theCollision.gameObject.name == "Player") {
				//funcion que envia al personaje
				theCollision.rigidbody.AddForce (0, 535, 0);
				//activa el particulas
				GetComponent<ParticleEmitter>().enabled = true;
				//y el audio de explosion
				GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds (2.2f);
				GetComponent<ParticleEmitter>().enabled = false;
				GetComponent<ParticleEmitter>().ClearParticles ();
			}
		}
		
	}

	void Start () {
		//se activa el poder
		PlayerPrefs.SetInt("canPower", 1);
	} 
}
