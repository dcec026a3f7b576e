/*
 * Shows two image buttons that save the player's language choice to PlayerPrefs. It then opens the
 * intro film on a first run, or the "Inicio" scene once FirstTime is 1.
 */
using UnityEngine;

[System.Serializable]
public class LanguageSelect : MonoBehaviour {

public int FirstTime;
public int English;
public int Spanish;

public Texture2D EnglishTex;
public Texture2D SpanishTex;

void Main(){
		FirstTime = PlayerPrefs.GetInt("FirstTime");
		English = PlayerPrefs.GetInt("English");
		Spanish = PlayerPrefs.GetInt("Spanish");
	}
	
	// Use this for initialization
	void Start () {
        Main ();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void OnGUI () {
	    
		// Sizes scale with the screen: at 1920x1080 this button sits at x 40, y 319.5 and measures
		// 768 by about 385.7, and the Spanish one starts near x 1109.8.
		if (GUI.Button(new Rect(Screen.width/48f, Screen.height/3.38f, Screen.width/2.5f, Screen.height/2.8f), EnglishTex, GUIStyle.none)){
			PlayerPrefs.SetInt("English", 1);
			PlayerPrefs.SetInt("Spanish", 0);
			// A FirstTime value other than 0 or 1 saves the choice but changes no scene.
			if(FirstTime == 0) Application.LoadLevel("StartFilm");
			if(FirstTime == 1) Application.LoadLevel("Inicio");
		}
		if (GUI.Button(new Rect(Screen.width/1.73f, Screen.height/3.38f, Screen.width/2.5f, Screen.height/2.8f), SpanishTex, GUIStyle.none)){
			PlayerPrefs.SetInt("English", 0);
			PlayerPrefs.SetInt("Spanish", 1);
			if(FirstTime == 0) Application.LoadLevel("StartFilm");
			if(FirstTime == 1) Application.LoadLevel("Inicio");
		}
	}
}
