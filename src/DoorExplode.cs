using UnityEngine;

[System.Serializable]
public class DoorExplode : MonoBehaviour {
	//cuando la palanca esta activa, estalla y destruye la puerta quedando fuera de alcance


	void Update () {
		// si la palanca esta activa
		if(PalancaScript.PalancaActive){
			//activa el particulas
			GetComponent<ParticleEmitter>().enabled = true; 
			//y destruye la puerta
			GetComponent<Collider>().isTrigger = true;
			GetComponent<Renderer>().enabled = false; 
			// The 6.9 second delay keeps the object alive so its particles can play after the door
			// vanishes.
			Destroy (gameObject, 6.9f);
		}
	}

	void Main () {
	
	}
}
