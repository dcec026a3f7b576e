/*
 * Spawns a copy of bullet at pos with rot one second after start, then every 2.8 seconds.
 */
using UnityEngine;

[System.Serializable]
public class Disparador : MonoBehaviour {

	public GameObject bullet;
	public Vector3 pos;
	public Quaternion rot = Quaternion.identity;

	public void LaunchProjectile() {
		Instantiate (bullet, pos, rot);
	}
	
	void Start () {
		InvokeRepeating("LaunchProjectile", 1f, 2.8f);
	}
}
