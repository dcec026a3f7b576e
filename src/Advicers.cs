/*
 * Sets the object's material from language flags read from PlayerPrefs at start; if both flags are
 * 1, English wins because it is applied second.
 */
using UnityEngine;

[System.Serializable]
public class Advicers : MonoBehaviour {

	public int English;
	public int Spanish;
	public Material SpanishAdv;
	public Material EnglishAdv;
	// Use this for initialization
	void Start () {
		Main ();
		if (Spanish == 1){
			GetComponent<Renderer>().material = SpanishAdv;
		}
		if (English == 1){
			GetComponent<Renderer>().material = EnglishAdv;
		}
	}

	void Main () {
		English = PlayerPrefs.GetInt("English");
		Spanish = PlayerPrefs.GetInt("Spanish");
	}
}
