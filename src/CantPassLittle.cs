/*
 * Each frame reads the little flag: 1 makes the object solid and visible, 0 a hidden trigger, and
 * other values change nothing.
 */
using UnityEngine;

[System.Serializable]
public class CantPassLittle : MonoBehaviour {

	public int little;
	void Update () {
		little = PlayerPrefs.GetInt("little");

		if (little == 0) {
			GetComponent<Collider>().isTrigger = true;
			GetComponent<Renderer>().enabled = false; 
				}
		if (little == 1) {
			GetComponent<Collider>().isTrigger = false;
			GetComponent<Renderer>().enabled = true; 
		}
	}
	void Main () {

	}
}
