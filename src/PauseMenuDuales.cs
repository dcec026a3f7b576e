/*
 * Shows a pause overlay with IMGUI in English or Spanish, chosen by flags read from PlayerPrefs at
 * start. Update toggles pausing on every Escape press by setting Time.timeScale to 0 or 1. OnGUI
 * always draws the level label and, while paused, a panel with main menu, graphics quality and
 * quit buttons. The showGraphicsDropDown field keeps the quality list open across frames until its
 * button is clicked again or the game unpauses.
 */
using UnityEngine;

[System.Serializable]
public class PauseMenuDuales : MonoBehaviour {
	
	/// <summary>
	/// Each language flag shows its texts when it equals 1. Main overwrites both from PlayerPrefs
	/// at start.
	/// </summary>
	public int English;
	public int Spanish;
	/// <summary>
	/// Main reads this from the Equiped PlayerPrefs key, and a missing key gives 0.
	/// </summary>
	public int Equiped;
	
	public string mainMenuSceneName;
	public Font pauseMenuFont;
	public string level;

	private bool pauseEnabled;
	private bool showGraphicsDropDown;
	
	
	void Start() {
		// The language flags must be loaded before OnGUI first runs.
		Main ();
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		pauseEnabled = false;
		
		// timeScale survives scene loads, so it is reset here in case the last scene was left
		// paused.
		Time.timeScale = 1;
		
	}
	
	void Update()
	{
		// Escape toggles pause at any time. At timeScale 0, time-scaled motion stops while Update
		// still runs, so the same key resumes. Unpausing also closes the quality list.
		if (Input.GetKeyDown(KeyCode.Escape))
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
	}
	
	void OnGUI () {
		
		if(English == 1)
		{
			// At 1280x720, the level label box sits at (19.7, 13.1) and is about 98x40 pixels,
			// whether or not the game is paused.
			GUI.Box(new Rect (Screen.width/65f,Screen.height/55f,Screen.width/13f,Screen.height/18f), "Level: " + level);
		}
		
		if(Spanish == 1)
		{
			GUI.Box(new Rect (Screen.width/65f,Screen.height/55f,Screen.width/13f,Screen.height/18f), "Nivel: " + level);
		}
	
		GUI.skin.box.font = pauseMenuFont;
		
		GUI.skin.button.font = pauseMenuFont;
		
		if(English == 1)
		{
			if (pauseEnabled)
			{
				// At 1280x720, the panel starts at (33.7, 130.9) and measures about 1219x576.
				GUI.Box(new Rect (Screen.width/38f,Screen.height/5.5f,Screen.width/1.05f,Screen.height/1.25f), "GAME PAUSED, PRESS BACK KEY TO CONTINUE");
				
				// Left-column buttons sit at height/4.5, /3 and /2.25, which at 720 tall is y=160,
				// 240 and 320. Each is width/5 by height/11.
				if (GUI.Button(new Rect (Screen.width/11f,Screen.height/4.5f,Screen.width/5f,Screen.height/11f), "MAIN MENU"))
				{	
					// timeScale carries into the new scene, so it is restored before loading.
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
					// At 720 pixels tall, the rows start at y=240, 320, 400, 480, 562.5 and 642.9.
					// Each sets the global quality level at once, from Fastest to Fantastic.
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/3f,Screen.width/2f,Screen.height/11f), "FASTEST(FOR OLD DEVICES)"))
					{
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
		// over each other.
		if(Spanish == 1)
		{
			if (pauseEnabled)
			{
				GUI.Box(new Rect (Screen.width/38f,Screen.height/5.5f,Screen.width/1.05f,Screen.height/1.25f), "JUEGO EN PAUSA, PULSA LA TECLA VOVLER PARA CONTINUAR");
				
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
					
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/2.25f,Screen.width/2f,Screen.height/11f), "RÁPIDA"))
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
					
					if (GUI.Button(new Rect (Screen.width/3.25f,Screen.height/1.12f,Screen.width/2f,Screen.height/11f), "FANTÁSTICA(PARA DISPOSITIVOS NUEVOS)"))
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
	
	
	void Main() {

		// PlayerPrefs.GetInt returns 0 for absent keys, so with nothing saved, no language text is
		// drawn.
		English = PlayerPrefs.GetInt("English");
		
		Spanish = PlayerPrefs.GetInt("Spanish");
		
		Equiped = PlayerPrefs.GetInt("Equiped");
		
	}

}
