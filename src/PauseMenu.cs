/*
 * Draws an in-game pause overlay with IMGUI, in English or Spanish according to flags read from
 * PlayerPrefs at start. Update toggles pausing on the Escape key by setting Time.timeScale to 0 or
 * 1, and OnGUI redraws every pass from the pauseEnabled and showGraphicsDropDown state. Lives and
 * the vibration setting live in PlayerPrefs and are re-read every frame, so the stored values
 * drive what is shown. While lives remain, it shows the level label and zoom buttons; the paused
 * panel adds vibration, main menu, graphics quality and quit controls.
 */
using UnityEngine;

[System.Serializable]
public class PauseMenu : MonoBehaviour {
	
	/// <summary>
	/// Each language flag shows its texts when it equals 1. Main loads both flags from PlayerPrefs
	/// at start, which replaces any Inspector values.
	/// </summary>
	public int English;
	public int Spanish;
	public int Equiped;
	/// <summary>
	/// Mirrors the Plives PlayerPrefs key. Once it is 0 or below, both the Escape toggle and all of
	/// this GUI stop working.
	/// </summary>
	public int Plives;
	
	/// <summary>
	/// A value of 1 shows the VibrateOn icon and 0 shows VibrateOff. Update overwrites the field
	/// every frame from PlayerPrefs, and a missing key reads as 0.
	/// </summary>
	public int VibrateUtility = 1;
	
	public Texture2D ZoomOut;
	public Texture2D ZoomIn;
	public Texture2D VibrateOn;
	public Texture2D VibrateOff;

	public string mainMenuSceneName;
	public Font pauseMenuFont;
	public string level;

	private bool pauseEnabled;
	private bool showGraphicsDropDown;
	
	
	void Start() {
		// The language flags must be loaded before OnGUI first draws text.
		Main ();
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		pauseEnabled = false;
		
		// timeScale persists across scene loads, so it is reset here in case the previous scene
		// was left paused.
		Time.timeScale = 1;
		
		// Every scene start resets lives to 15 and saves them, so the per-frame read in Update
		// starts from this value.
		Plives = 15;
		
		PlayerPrefs.SetInt("Plives", Plives);

	}
	
	void Update()
	{
		VibrateUtility = PlayerPrefs.GetInt("VibrateUtility");
		
		// At timeScale 0, time-scaled motion stops but Update keeps running, so Escape can still
		// resume. Unpausing also closes the quality list.
		if (Input.GetKeyDown(KeyCode.Escape) && Plives > 0)
		{
			if(pauseEnabled)
			{
				pauseEnabled = false;
				showGraphicsDropDown = false;
				Time.timeScale = 1;
			}
			
			else if(!pauseEnabled)
			{
				pauseEnabled = true;
				Time.timeScale = 0;
			}
		}
		
		// Re-reading every frame picks up any write to the key. The HasKey guard keeps the current
		// value when the key is absent.
		if(PlayerPrefs.HasKey("Plives"))
		{
			Plives = PlayerPrefs.GetInt("Plives");
		}
		
	}
	
	void OnGUI () {
		
		// Everything below, the pause panel included, is drawn only while lives remain.
		if (Plives > 0)
		{
		
		if(English == 1)
		{
			GUI.Box(new Rect (Screen.width/65f,Screen.height/55f,Screen.width/13f,Screen.height/18f), "Level: " + level);
		}
		
		if(Spanish == 1)
		{
			GUI.Box(new Rect (Screen.width/65f,Screen.height/55f,Screen.width/13f,Screen.height/18f), "Nivel: " + level);
		}
		
	if(!pauseEnabled)
	{
		// At 1280x720, the zoom buttons are about 79x78 pixels at x≈1196, with y≈76 for zoom out
		// and y=160 for zoom in.
		if(GUI.Button(new Rect (Screen.width/1.07f,Screen.height/9.5f,Screen.width/16.2f,Screen.height/9.2f), ZoomOut))
		{
			GetComponent<Camera>().fieldOfView = 60;
		}
		if(GUI.Button(new Rect (Screen.width/1.07f,Screen.height/4.5f,Screen.width/16.2f,Screen.height/9.2f), ZoomIn))
		{
			GetComponent<Camera>().fieldOfView = 38;
		}
	}
	
		GUI.skin.box.font = pauseMenuFont;
		
		GUI.skin.button.font = pauseMenuFont;
		
		if(English == 1)
		{
			if (pauseEnabled)
			{
				// At 1280x720, the panel starts at (33.7, 130.9) and measures about 1219x576, so
				// it ends just above the bottom edge.
				GUI.Box(new Rect (Screen.width/38f,Screen.height/5.5f,Screen.width/1.05f,Screen.height/1.25f), "GAME PAUSED, PRESS BACK KEY TO CONTINUE");
				
				// A click updates VibrateUtility before the next check runs, so the opposite icon
				// is drawn in the same pass.
				if(VibrateUtility == 0)
				{
					if (GUI.Button(new Rect (Screen.width/1.23f,Screen.height/3f,Screen.width/16.2f,Screen.height/9.2f), VibrateOff))
					{
						PlayerPrefs.SetInt("VibrateUtility", 1);
						VibrateUtility = PlayerPrefs.GetInt("VibrateUtility");
					}
				}
				
				if(VibrateUtility == 1)
				{
					if (GUI.Button(new Rect (Screen.width/1.23f,Screen.height/3f,Screen.width/16.2f,Screen.height/9.2f), VibrateOn))
					{
						PlayerPrefs.SetInt("VibrateUtility", 0);
						VibrateUtility = PlayerPrefs.GetInt("VibrateUtility");
					}
				}
			
				if (GUI.Button(new Rect (Screen.width/11f,Screen.height/4.5f,Screen.width/5f,Screen.height/11f), "MAIN MENU"))
				{	
					// timeScale carries into the loaded scene, so normal time is restored first.
					Time.timeScale = 1;
					Application.LoadLevel(mainMenuSceneName);
				}
				
				// Each click flips the quality list open or shut, and it stays that way across
				// frames.
				if (GUI.Button(new Rect (Screen.width/11f,Screen.height/3f,Screen.width/5f,Screen.height/11f), "GRAPHICS QUALITY"))
				{	
					if (showGraphicsDropDown == false)
					{
						showGraphicsDropDown = true;
					}
					
					else
					{
						showGraphicsDropDown = false;
					}
				}
				
				if (showGraphicsDropDown)
				{
					// Quality rows run from height/3 to height/1.12. At 720 pixels tall, they
					// start at y=240, 320, 400, 480, 562.5 and 642.9, each about 65.5 high.
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/3f,Screen.width/2f,Screen.height/11f), "FASTEST(FOR OLD DEVICES)"))
					{
						// Each row sets the global quality level immediately, from Fastest at the
						// top to Fantastic at the bottom.
						QualitySettings.currentLevel = QualityLevel.Fastest;
					}
					
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/2.25f,Screen.width/2f,Screen.height/11f), "FAST"))
					{
						QualitySettings.currentLevel = QualityLevel.Fast;
					}
					
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/1.8f,Screen.width/2f,Screen.height/11f), "SIMPLE"))
					{
						QualitySettings.currentLevel = QualityLevel.Simple;
					}
					
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/1.5f,Screen.width/2f,Screen.height/11f), "GOOD(DEFAULT, RECOMENDED)"))
					{
						QualitySettings.currentLevel = QualityLevel.Good;
					}
					
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/1.28f,Screen.width/2f,Screen.height/11f), "PRETTY"))
					{
						QualitySettings.currentLevel = QualityLevel.Beautiful;
					}
					
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/1.12f,Screen.width/2f,Screen.height/11f), "FANTASTIC(FOR NEW DEVICES)"))
					{
						QualitySettings.currentLevel = QualityLevel.Fantastic;
					}
					
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						showGraphicsDropDown = false;
					}
				}
				
				if (GUI.Button(new Rect (Screen.width/11f,Screen.height/2.25f,Screen.width/5f,Screen.height/11f), "EXIT GAME"))
				{				
					Application.Quit();
				}
			}
		}
		
		// Mirrors the English block with Spanish texts. If both flags are 1, both panels are drawn
		// on top of each other.
		if(Spanish == 1)
		{
			if (pauseEnabled)
			{
				GUI.Box(new Rect (Screen.width/38f,Screen.height/5.5f,Screen.width/1.05f,Screen.height/1.25f), "JUEGO EN PAUSA, PULSA LA TECLA VOVLER PARA CONTINUAR");
				
				
				if(VibrateUtility == 0)
				{
					if (GUI.Button(new Rect (Screen.width/1.23f,Screen.height/3f,Screen.width/16.2f,Screen.height/9.2f), VibrateOff))
					{
						PlayerPrefs.SetInt("VibrateUtility", 1);
						VibrateUtility = PlayerPrefs.GetInt("VibrateUtility");
					}
				}
				
				if(VibrateUtility == 1)
				{
					if (GUI.Button(new Rect (Screen.width/1.23f,Screen.height/3f,Screen.width/16.2f,Screen.height/9.2f), VibrateOn))
					{
						PlayerPrefs.SetInt("VibrateUtility", 0);
						VibrateUtility = PlayerPrefs.GetInt("VibrateUtility");
					}
				}
			
				if (GUI.Button(new Rect (Screen.width/11f,Screen.height/4.5f,Screen.width/5f,Screen.height/11f), "MENU PRINCIPAL"))
				{	
					Time.timeScale = 1;
					Application.LoadLevel(mainMenuSceneName);
				}
				
				if (GUI.Button(new Rect (Screen.width/11f,Screen.height/3f,Screen.width/5f,Screen.height/11f), "CALIDAD GRÁFICOS"))
				{	
					if (showGraphicsDropDown == false)
					{
						showGraphicsDropDown = true;
					}
					
					else
					{
						showGraphicsDropDown = false;
					}
				}
				
				if (showGraphicsDropDown)
				{
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/3f,Screen.width/2f,Screen.height/11f), "MUY RÁPIDA(PARA ANTIGUOS DISPOSITIVOS)"))
					{
						QualitySettings.currentLevel = QualityLevel.Fastest;
					}
					
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/2.25f,Screen.width/2f,Screen.height/11f), "RAPIDA"))
					{
						QualitySettings.currentLevel = QualityLevel.Fast;
					}
					
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/1.8f,Screen.width/2f,Screen.height/11f), "SENCILLA"))
					{
						QualitySettings.currentLevel = QualityLevel.Simple;
					}
					
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/1.5f,Screen.width/2f,Screen.height/11f), "BUENA(POR DEFECTO, RECOMENDADA)"))
					{
						QualitySettings.currentLevel = QualityLevel.Good;
					}
					
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/1.28f,Screen.width/2f,Screen.height/11f), "BONITA"))
					{
						QualitySettings.currentLevel = QualityLevel.Beautiful;
					}
					
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/1.12f,Screen.width/2f,Screen.height/11f), "FANTASTICA(PARA DISPOSITIVOS NUEVOS)"))
					{
						QualitySettings.currentLevel = QualityLevel.Fantastic;
					}
					
					if(Input.GetKeyDown(KeyCode.Escape))
					{
						showGraphicsDropDown = false;
					}
				}
				
				if (GUI.Button(new Rect (Screen.width/11f,Screen.height/2.25f,Screen.width/5f,Screen.height/11f), "SALIR DEL JUEGO"))
				{
					Application.Quit();
				}
			}
		}
	
	}
	}
	
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for absent keys, so with nothing saved, neither language's text
	/// is drawn.
	/// </summary>
	void Main() {

		English = PlayerPrefs.GetInt("English");
		
		Spanish = PlayerPrefs.GetInt("Spanish");
		
	}

}
