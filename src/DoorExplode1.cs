using UnityEngine;

[System.Serializable]
public class DoorExplode1 : MonoBehaviour {
	//cuando la palanca esta activa, estalla y destruye la puerta quedando fuera de alcance

	void Update () {
		// si la palanca esta activa
		if(PalancaScript1.PalancaActive1){
			//activa el particulas
			GetComponent<ParticleEmitter>().enabled = true; 
			//y destruye la puerta
			GetComponent<Collider>().isTrigger = true;
			GetComponent<Renderer>().enabled = false; 
			// Same as DoorExplode but driven by PalancaScript1. The 6.9 second delay lets the
			// particles play out.
			Destroy (gameObject, 6.9f);
		}
	}
	
	void Main () {
	
	}
}
