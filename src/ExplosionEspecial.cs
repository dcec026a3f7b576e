using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class ExplosionEspecial : MonoBehaviour {
	//controla las explosiones, cuando el personaje colisiona con la explosion lo empuja en horizontal y activa las particulas de la explosion y el
	//audio

	public int canPower;

	
	/// <summary>
	/// Only a starting value. Update overwrites it from PlayerPrefs every frame, and a missing key
	/// reads as 0.
	/// </summary>
	public ExplosionEspecial()
	{
		canPower = 1;
	}
	void Update()
	{
		//variable si tiene o no poder
		canPower = PlayerPrefs.GetInt("canPower");
	}
	/// <summary>
	/// Same as Explosion but pushes along +x with 700 on every physics step of contact, each call
	/// starting its own effect coroutine.
	/// </summary>
	IEnumerator OnCollisionStay(Collision theCollision) {
		//si tiene el poder necesario
		if(canPower == 1)
		{
			if (theCollision.gameObject.name == "Player") {
				//funcion que envia al personaje
				theCollision.rigidbody.AddForce (700, 0, 0);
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
