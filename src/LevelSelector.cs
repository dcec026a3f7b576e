/*
 * Draws a full-screen main menu with IMGUI, using per-level unlock flags and language flags read
 * from PlayerPrefs. Start reads the two language flags once. Update reloads the thirty saved-level
 * values every frame and handles Escape. OnGUI chooses between a loading splash, a delete-all
 * prompt, an exit prompt and the level grid. The three public bools gonnaDelete, gonnaExit and
 * loadingLevel are shared between Update and OnGUI, and the grid with its bottom buttons is drawn
 * only while all three are false.
 */
using UnityEngine;

[System.Serializable]

public class LevelSelector : MonoBehaviour {

	/// <summary>
	/// True while the delete-all-data prompt is shown. It is set by the Delete data button and
	/// cleared by No or Escape, and while it is true Update ignores Escape.
	/// </summary>
	public bool gonnaDelete = false;
	/// <summary>
	/// True while the exit prompt is shown. It is set by Escape in Update or by the Exit game
	/// button, and cleared by No or by a later Escape in OnGUI.
	/// </summary>
	public bool gonnaExit = false;
	/// <summary>
	/// Set just before most scene loads. Once true, OnGUI draws the splash and stops drawing the
	/// menu, and nothing in this class sets it back to false.
	/// </summary>
	public bool loadingLevel = false;

	/// <summary>
	/// The frame in which Escape opened the exit prompt: OnGUI leaves the prompt open in that frame.
	/// </summary>
	int exitOpenedFrame;

	/// <summary>
	/// Drawn as the content of the near-full-screen box while loadingLevel is true.
	/// </summary>
	public Texture2D LoadingSplashImage;

	/// <summary>
	/// The language flags loaded in Main. OnGUI tests each one for exactly 1, so if both are 1 both
	/// label sets are drawn over each other, and if neither is 1 no language-dependent box or
	/// button appears.
	/// </summary>
	public int English;
	public int Spanish;

	/// <summary>
	/// levelReachedK unlocks the button for scene LevelK+1. A value of 0 draws a padlock button, 1
	/// draws a playable button, and any other value draws no button in that slot.
	/// </summary>
	public int levelReached1;
	public int levelReached2;
	public int levelReached3;
	public int levelReached4;
	public int levelReached5;
	public int levelReached6;
	public int levelReached7;
	public int levelReached8;
	public int levelReached9;
	public int levelReached10;
	public int levelReached11;
	public int levelReached12;
	public int levelReached13;
	public int levelReached14;
	public int levelReached15;
	public int levelReached16;
	public int levelReached17;
	public int levelReached18;
	public int levelReached19;
	public int levelReached20;
	public int levelReached21;
	public int levelReached22;
	public int levelReached23;
	public int levelReached24;
	public int levelReached25;
	public int levelReached26;
	public int levelReached27;
	public int levelReached28;
	public int levelReached29;
	public int levelReached30;
	
	/// <summary>
	/// iconM is used by the Museo button, iconW by the link button, iconL by every locked slot,
	/// iconB by the buttons for Level10 and Level20, and iconFB by the wide Level30 button.
	/// </summary>
	public Texture2D iconM;
	public Texture2D iconW;
	public Texture2D iconL;
	public Texture2D iconB;
	public Texture2D iconFB;
	
	/// <summary>
	/// icon0 opens Level1. Because iconB takes the Level10 and Level20 slots, icon9 opens Level11,
	/// icon18 opens Level21 and icon26 opens Level29.
	/// </summary>
	public Texture2D icon0;
	public Texture2D icon1;
	public Texture2D icon2;
	public Texture2D icon3;
	public Texture2D icon4;
	public Texture2D icon5;
	public Texture2D icon6;
	public Texture2D icon7;
	public Texture2D icon8;
	public Texture2D icon9;
	public Texture2D icon10;
	public Texture2D icon11;
	public Texture2D icon12;
	public Texture2D icon13;
	public Texture2D icon14;
	public Texture2D icon15;
	public Texture2D icon16;
	public Texture2D icon17;
	public Texture2D icon18;
	public Texture2D icon19;
	public Texture2D icon20;
	public Texture2D icon21;
	public Texture2D icon22;
	public Texture2D icon23;
	public Texture2D icon24;
	public Texture2D icon25;
	public Texture2D icon26;

	/// <summary>
	/// NeverSleep keeps the screen awake while the menu is open.
	/// </summary>
	void Start (){
		// Reads the language flags once, so any language change made while this scene is open
		// shows only after the scene loads again.
		Main ();

		//Disable the sleeping of the screen on this scene (Android)
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

	}

	/// <summary>
	/// Runs before OnGUI in each frame, so the values and flags it writes here are what the
	/// following OnGUI passes draw from.
	/// </summary>
	void Update (){

		// Re-read every frame, so a PlayerPrefs.DeleteAll in the delete prompt relocks the grid at
		// once. A key that was never saved reads as 0, which shows the level as locked.
		levelReached1 = PlayerPrefs.GetInt ("SavedLevel1");
		levelReached2 = PlayerPrefs.GetInt ("SavedLevel2");
		levelReached3 = PlayerPrefs.GetInt ("SavedLevel3");
		levelReached4 = PlayerPrefs.GetInt ("SavedLevel4");
		levelReached5 = PlayerPrefs.GetInt ("SavedLevel5");
		levelReached6 = PlayerPrefs.GetInt ("SavedLevel6");
		levelReached7 = PlayerPrefs.GetInt ("SavedLevel7");
		levelReached8 = PlayerPrefs.GetInt ("SavedLevel8");
		levelReached9 = PlayerPrefs.GetInt ("SavedLevel9");
		levelReached10 = PlayerPrefs.GetInt ("SavedLevel10");
		levelReached11 = PlayerPrefs.GetInt ("SavedLevel11");
		levelReached12 = PlayerPrefs.GetInt ("SavedLevel12");
		levelReached13 = PlayerPrefs.GetInt ("SavedLevel13");
		levelReached14 = PlayerPrefs.GetInt ("SavedLevel14");
		levelReached15 = PlayerPrefs.GetInt ("SavedLevel15");
		levelReached16 = PlayerPrefs.GetInt ("SavedLevel16");
		levelReached17 = PlayerPrefs.GetInt ("SavedLevel17");
		levelReached18 = PlayerPrefs.GetInt ("SavedLevel18");
		levelReached19 = PlayerPrefs.GetInt ("SavedLevel19");
		levelReached20 = PlayerPrefs.GetInt ("SavedLevel20");
		levelReached21 = PlayerPrefs.GetInt ("SavedLevel21");
		levelReached22 = PlayerPrefs.GetInt ("SavedLevel22");
		levelReached23 = PlayerPrefs.GetInt ("SavedLevel23");
		levelReached24 = PlayerPrefs.GetInt ("SavedLevel24");
		levelReached25 = PlayerPrefs.GetInt ("SavedLevel25");
		levelReached26 = PlayerPrefs.GetInt ("SavedLevel26");
		levelReached27 = PlayerPrefs.GetInt ("SavedLevel27");
		levelReached28 = PlayerPrefs.GetInt ("SavedLevel28");
		levelReached29 = PlayerPrefs.GetInt ("SavedLevel29");
		levelReached30 = PlayerPrefs.GetInt ("SavedLevel30");

		// The first Escape opens the exit prompt, and a later Escape while it is open quits. OnGUI
		// also reads Escape, so it skips the frame that opened the prompt, and Escape in the delete
		// prompt only closes that prompt.
		if ( gonnaExit == false && gonnaDelete == false && Input.GetKeyDown(KeyCode.Escape )){
				gonnaExit = true;
				// Records the frame so that OnGUI, which runs after Update in the same frame and
				// still sees GetKeyDown as true, does not close the prompt that was just opened.
				exitOpenedFrame = Time.frameCount;
			}

		else if (gonnaExit == true && Input.GetKeyDown(KeyCode.Escape )){
			// Because of the else, this can only run in a frame after the one that opened the
			// prompt.
			Application.Quit ();
		}

	}

	/// <summary>
	/// Unity can call this several times per frame for layout and repaint events. Each block below
	/// checks state freshly, so a flag changed by one block affects the later blocks in the same
	/// pass.
	/// </summary>
	void OnGUI (){

		if (loadingLevel == true) {

			// Covers almost the whole screen. On a 1920x1080 screen the box starts at about (19,
			// 28) and is about 1882 by 1029 pixels. The same rectangle backs every prompt and menu
			// box below.
			GUI.Box (  new Rect ( Screen.width/100f , Screen.height/38f , Screen.width/1.02f , Screen.height/1.05f ) , LoadingSplashImage );

		}


		// This is not exclusive with the splash or exit blocks; any combination of flags that is
		// true draws its block in this order, with later blocks on top.
		if (gonnaDelete == true) {


			if (English == 1) {
				GUI.Box (  new Rect ( Screen.width/100f , Screen.height/38f , Screen.width/1.02f , Screen.height/1.05f ) , "ARE YOU SURE YOU WANT TO DELETE ALL SAVE DATA?" );

				// The Yes and No buttons are each width/2.5 wide. On a 1920-wide screen Yes spans
				// x 40 to 808 and No spans about 1110 to 1878.
				if (GUI.Button(new Rect( Screen.width/48f , Screen.height/6.5f , Screen.width/2.5f , Screen.height/1.5f ), "Yes" )) {
					
					// Removes every PlayerPrefs key, including the language flags and all
					// SavedLevel keys, before the language selector scene is loaded.
					PlayerPrefs.DeleteAll();
					Application.LoadLevel ("SelectorDeIdioma");
				}
				
				if (GUI.Button(new Rect( Screen.width/1.73f , Screen.height/6.5f , Screen.width/2.5f , Screen.height/1.5f ), "No" )) {
					
					gonnaDelete = false;
				}
			}

			if (Spanish == 1) {

				GUI.Box (  new Rect ( Screen.width/100f , Screen.height/38f , Screen.width/1.02f , Screen.height/1.05f ) , "¿ESTAS SEGURO DE QUE DESEAS ELIMINAR TODOS LOS DATOS?" );

				if (GUI.Button(new Rect( Screen.width/48f , Screen.height/6.5f , Screen.width/2.5f , Screen.height/1.5f ), "Si" )) {
					
					PlayerPrefs.DeleteAll();
					Application.LoadLevel ("SelectorDeIdioma");
				}
				
				if (GUI.Button(new Rect( Screen.width/1.73f , Screen.height/6.5f , Screen.width/2.5f , Screen.height/1.5f ), "No" )) {
					
					gonnaDelete = false;
				}
			}
					
				// This Escape check sits outside both language blocks, so it still closes the
				// prompt even when neither language flag is 1.
				if (Input.GetKeyDown(KeyCode.Escape)) {
				
					gonnaDelete = false;
				
				}
					
		}


		// Shown while gonnaExit is true, whether Escape in Update or the Exit game button opened
		// it.
		if (gonnaExit == true) {


			if (English == 1) {

				GUI.Box (  new Rect ( Screen.width/100f , Screen.height/38f , Screen.width/1.02f , Screen.height/1.05f ) , "ARE YOU SURE YOU WANT TO EXIT THE GAME?" );

				if (GUI.Button(new Rect( Screen.width/48f , Screen.height/6.5f , Screen.width/2.5f , Screen.height/1.5f ), "Yes" )) {
					

					// On platforms where Application.Quit does nothing, the prompt stays open
					// until No or Escape clears it.
					Application.Quit ();
				}
				
				if (GUI.Button(new Rect( Screen.width/1.73f , Screen.height/6.5f , Screen.width/2.5f , Screen.height/1.5f ), "No" )) {
					
					gonnaExit = false;
				}
			}

			if (Spanish == 1) {

				GUI.Box (  new Rect ( Screen.width/100f , Screen.height/38f , Screen.width/1.02f , Screen.height/1.05f ) , "¿ESTAS SEGURO DE QUE DESEAS SALIR DEL JUEGO?" );

				if (GUI.Button(new Rect( Screen.width/48f , Screen.height/6.5f , Screen.width/2.5f , Screen.height/1.5f ), "Si" )) {
					

					Application.Quit ();
				}
				
				if (GUI.Button(new Rect( Screen.width/1.73f , Screen.height/6.5f , Screen.width/2.5f , Screen.height/1.5f ), "No" )) {
					
					gonnaExit = false;
				}
			}
			
			// When the prompt was opened by the Exit game button, exitOpenedFrame holds an older
			// frame, so Escape closes it in any frame. In that same frame Update has already
			// called Application.Quit before this line runs.
			if (Input.GetKeyDown(KeyCode.Escape) && exitOpenedFrame != Time.frameCount) {
				
				gonnaExit = false;
				
			}
			
		}
		
		// The menu is drawn only when no prompt is showing and no load has been started.
		if (gonnaDelete == false && gonnaExit == false && loadingLevel == false) {

			if (English == 1) {

				GUI.Box (  new Rect ( Screen.width/100f , Screen.height/38f , Screen.width/1.02f , Screen.height/1.05f ) , "MAIN MENU, SELECT A LEVEL TO PLAY" );


			}

			if (Spanish == 1) {

				GUI.Box (  new Rect ( Screen.width/100f , Screen.height/38f , Screen.width/1.02f , Screen.height/1.05f ) , "MENU PRINCIPAL, SELECCIONA UN NIVEL PARA JUGAR" );
			
			}

			//--------------------------------------------------------------------------

			if ( GUI.Button ( new Rect ( Screen.width/48f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , icon0 ) ){
				
				// Level1 has no lock check and is always playable.
				loadingLevel = true;
				
				Application.LoadLevel ( "Level1" );
				
			}
			
			// The lock buttons in this grid do nothing when pressed. The row has 11 columns at x =
			// width/48, /9.25, /5.13, … /1.113, and each button is width/13 wide. On a 1920-wide
			// screen that gives x = 40, 208, 374… with a step of about 167 and a button width of
			// about 148.
			if ( levelReached1 == 0 && GUI.Button ( new Rect ( Screen.width/9.25f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			// Every unlocked slot follows this pattern: set loadingLevel so later passes show the
			// splash, then load the next-numbered scene.
			if ( levelReached1 == 1 && GUI.Button ( new Rect ( Screen.width/9.25f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , icon1 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level2" );
				
			}
			
			if ( levelReached2 == 0 && GUI.Button ( new Rect ( Screen.width/5.13f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached2 == 1 && GUI.Button ( new Rect ( Screen.width/5.13f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , icon2 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level3" );
				
			}
			
			if ( levelReached3 == 0 && GUI.Button ( new Rect ( Screen.width/3.52f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached3 == 1 && GUI.Button ( new Rect ( Screen.width/3.52f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , icon3 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level4" );
				
			}
			
			if ( levelReached4 == 0 && GUI.Button ( new Rect ( Screen.width/2.685f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached4 == 1 && GUI.Button ( new Rect ( Screen.width/2.685f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , icon4 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level5" );
				
			}
			
			if ( levelReached5 == 0 && GUI.Button ( new Rect ( Screen.width/2.178f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , iconL )){

				//Nothing
				
			}
			
			if ( levelReached5 == 1 && GUI.Button ( new Rect ( Screen.width/2.178f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , icon5 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level6" );
				
			}
			
			if ( levelReached6 == 0 && GUI.Button ( new Rect ( Screen.width/1.83f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached6 == 1 && GUI.Button ( new Rect ( Screen.width/1.83f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , icon6 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level7" );
				
			}
			
			if ( levelReached7 == 0 && GUI.Button ( new Rect ( Screen.width/1.576f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached7 == 1 && GUI.Button ( new Rect ( Screen.width/1.576f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , icon7 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level8" );
				
			}
			
			if ( levelReached8 == 0 && GUI.Button ( new Rect ( Screen.width/1.383f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached8 == 1 && GUI.Button ( new Rect ( Screen.width/1.383f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , icon8 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level9" );
				
			}
			
			if ( levelReached9 == 0 && GUI.Button ( new Rect ( Screen.width/1.233f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			// From here on the texture index runs one behind the scene number, because iconB takes
			// this slot.
			if ( levelReached9 == 1 && GUI.Button ( new Rect ( Screen.width/1.233f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , iconB ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level10" );
				
			}
			
			if ( levelReached10 == 0 && GUI.Button ( new Rect ( Screen.width/1.113f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached10 == 1 && GUI.Button ( new Rect ( Screen.width/1.113f , Screen.height/15.5f , Screen.width/13f , Screen.height/14.5f ) , icon9 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level11" );
				
			}
			
			// The second row, at y = height/6.1, holds levelReached11 to levelReached21, which
			// open Level12 to Level22.
			if ( levelReached11 == 0 && GUI.Button ( new Rect ( Screen.width/48f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached11 == 1 && GUI.Button ( new Rect ( Screen.width/48f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , icon10 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level12" );
				
			}
			
			if ( levelReached12 == 0 && GUI.Button ( new Rect ( Screen.width/9.25f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached12 == 1 && GUI.Button ( new Rect ( Screen.width/9.25f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , icon11 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level13" );
				
			}
			
			if ( levelReached13 == 0 && GUI.Button ( new Rect ( Screen.width/5.13f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached13 == 1 && GUI.Button ( new Rect ( Screen.width/5.13f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , icon12 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level14" );
				
			}
			
			if ( levelReached14 == 0 && GUI.Button ( new Rect ( Screen.width/3.52f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached14 == 1 && GUI.Button ( new Rect ( Screen.width/3.52f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , icon13 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level15" );
				
			}
			
			if ( levelReached15 == 0 && GUI.Button ( new Rect ( Screen.width/2.685f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached15 == 1 && GUI.Button ( new Rect ( Screen.width/2.685f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , icon14 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level16" );
				
			}
			
			if ( levelReached16 == 0 && GUI.Button ( new Rect ( Screen.width/2.178f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached16 == 1 && GUI.Button ( new Rect ( Screen.width/2.178f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , icon15 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level17" );
				
			}
			
			if ( levelReached17 == 0 && GUI.Button ( new Rect ( Screen.width/1.83f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached17 == 1 && GUI.Button ( new Rect ( Screen.width/1.83f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , icon16 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level18" );
				
			}
			
			if ( levelReached18 == 0 && GUI.Button ( new Rect ( Screen.width/1.576f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached18 == 1 && GUI.Button ( new Rect ( Screen.width/1.576f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , icon17 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level19" );
				
			}
			
			if ( levelReached19 == 0 && GUI.Button ( new Rect ( Screen.width/1.383f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			// The second iconB slot. After it the texture index runs two behind the scene number.
			if ( levelReached19 == 1 && GUI.Button ( new Rect ( Screen.width/1.383f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , iconB ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level20" );
				
			}
			
			if ( levelReached20 == 0 && GUI.Button ( new Rect ( Screen.width/1.233f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached20 == 1 && GUI.Button ( new Rect ( Screen.width/1.233f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , icon18 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level21" );
				
			}
			
			if ( levelReached21 == 0 && GUI.Button ( new Rect ( Screen.width/1.113f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached21 == 1 && GUI.Button ( new Rect ( Screen.width/1.113f , Screen.height/6.1f , Screen.width/13f , Screen.height/14.5f ) , icon19 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level22" );
				
			}
			
			// The third row, at y = height/3.85, has only seven columns: levelReached22 to
			// levelReached28 open Level23 to Level29.
			if ( levelReached22 == 0 && GUI.Button ( new Rect ( Screen.width/48f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached22 == 1 && GUI.Button ( new Rect ( Screen.width/48f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , icon20 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level23" );
				
			}
			
			if ( levelReached23 == 0 && GUI.Button ( new Rect ( Screen.width/9.25f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached23 == 1 && GUI.Button ( new Rect ( Screen.width/9.25f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , icon21 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level24" );
				
			}
			
			if ( levelReached24 == 0 && GUI.Button ( new Rect ( Screen.width/5.13f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached24 == 1 && GUI.Button ( new Rect ( Screen.width/5.13f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , icon22 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level25" );
				
			}
			
			if ( levelReached25 == 0 && GUI.Button ( new Rect ( Screen.width/3.52f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached25 == 1 && GUI.Button ( new Rect ( Screen.width/3.52f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , icon23 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level26" );
				
			}
			
			if ( levelReached26 == 0 && GUI.Button ( new Rect ( Screen.width/2.685f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached26 == 1 && GUI.Button ( new Rect ( Screen.width/2.685f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , icon24 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level27" );
				
			}
			
			if ( levelReached27 == 0 && GUI.Button ( new Rect ( Screen.width/2.178f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached27 == 1 && GUI.Button ( new Rect ( Screen.width/2.178f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , icon25 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level28" );
				
			}
			
			if ( levelReached28 == 0 && GUI.Button ( new Rect ( Screen.width/1.83f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			if ( levelReached28 == 1 && GUI.Button ( new Rect ( Screen.width/1.83f , Screen.height/3.85f , Screen.width/13f , Screen.height/14.5f ) , icon26 ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level29" );
				
			}
			
			// The fourth row, at y = height/2.8, is a single button width/1.66 wide. On a
			// 1920-wide screen it spans x 40 to about 1197, which matches the right edge of the
			// third row's last column.
			if ( levelReached29 == 0 && GUI.Button ( new Rect ( Screen.width/48f , Screen.height/2.8f , Screen.width/1.66f , Screen.height/14.5f ) , iconL ) ){
				
				//Nothing
				
			}
			
			// This is the only level button that uses iconFB.
			if ( levelReached29 == 1 && GUI.Button ( new Rect ( Screen.width/48f , Screen.height/2.8f , Screen.width/1.66f , Screen.height/14.5f ) , iconFB ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "Level30" );
				
			}

			//Extra levels

			if (levelReached30 == 1) {

				// The Extras button loads its scene without setting loadingLevel, so no splash is
				// shown. On 1920x1080 it spans x about 1218 to 1538 and y about 284 to 464, to the
				// right of rows three and four.
				if (English == 1 && GUI.Button ( new Rect ( Screen.width/1.576f , Screen.height/3.8f , Screen.width/6f , Screen.height/6f) , "Extra levels") )
					{
						Application.LoadLevel("Extras");
					}

					if (Spanish == 1 && GUI.Button ( new Rect ( Screen.width/1.576f , Screen.height/3.8f , Screen.width/6f , Screen.height/6f) , "Niveles extra") )
					{
						Application.LoadLevel("Extras");
					}

			}

			// The lock button sits at height/3.75, a few pixels lower than the unlocked Extras
			// button.
			if ( levelReached30 == 0 && GUI.Button ( new Rect ( Screen.width/1.576f , Screen.height/3.75f , Screen.width/6f , Screen.height/6f ) , iconL ) ){
				
				//Nothing
				
			}

			//--------------------------------------------------------------------------
			
			if ( GUI.Button ( new Rect ( Screen.width/48f , Screen.height/2.15f , Screen.width/3.25f , Screen.height/14.5f ) , iconM ) ){
				
				// The Museo scene also shows the splash, because loadingLevel is set before it
				// loads.
				loadingLevel = true;
				
				Application.LoadLevel ( "Museo" );
				
			}
			
			if ( GUI.Button ( new Rect ( Screen.width/2.9f , Screen.height/2.15f , Screen.width/3.25f , Screen.height/14.5f ) , iconW ) ){
				
				// Opening the link changes no flag, so the menu stays drawn.
				Application.OpenURL("http://www.gamesite.example");
				
			}
			
			// The English and Spanish movie buttons share one rectangle. Each sets loadingLevel
			// before loading StartFilm.
			if (English == 1 && GUI.Button ( new Rect ( Screen.width/1.5f , Screen.height/2.15f , Screen.width/3.25f , Screen.height/14.5f ) , "Movie" ) ){

				loadingLevel = true;
				
				Application.LoadLevel ( "StartFilm" );
				
			}

			if (Spanish == 1 && GUI.Button ( new Rect ( Screen.width/1.5f , Screen.height/2.15f , Screen.width/3.25f , Screen.height/14.5f ) , "Pelicula" ) ){
				
				loadingLevel = true;
				
				Application.LoadLevel ( "StartFilm" );
				
			}

		// These buttons do not set loadingLevel. Delete data and Exit game only flip their flags,
		// so their prompts replace the menu from the next OnGUI pass on.
		if (English == 1) {
			//--------------------------------------------------------------------------

			if (GUI.Button(new Rect( Screen.width/1.233f , Screen.height/3.8f , Screen.width/6f , Screen.height/6f) , "Credits") )
				{
					// Shares the y position height/3.8 with the Extras button and sits to its
					// right at width/1.233.
					Application.LoadLevel("Credits");
				}

			//--------------------------------------------------------------------------

			if (GUI.Button(new Rect( Screen.width/48f, Screen.height/1.76f , Screen.width/1.0465f, Screen.height/14.5f ), "Shop" )) {
				
				Application.LoadLevel ("Shop");
			}
			
			//--------------------------------------------------------------------------
					
			if (GUI.Button( new Rect( Screen.width/48f , Screen.height/1.5f , Screen.width/1.0465f , Screen.height/14.5f ), "Change language" )) {
				
				// Main reads the language flags again when this scene is next loaded and Start
				// runs.
				Application.LoadLevel ("SelectorDeIdioma");
				
			}

			//--------------------------------------------------------------------------
				
			if (GUI.Button( new Rect( Screen.width/48f , Screen.height/1.31f , Screen.width/1.0465f , Screen.height/14.5f ), "Delete data" )) {
				
				// Update skips Escape handling while this flag is true, so Escape in the prompt
				// reaches only the check in the delete block.
				gonnaDelete = true;
					
				}
			
			//--------------------------------------------------------------------------
			
			if (GUI.Button( new Rect( Screen.width/48f , Screen.height/1.16f , Screen.width/1.0465f , Screen.height/14.5f ), "Exit game" )) {
				
				// This does not update exitOpenedFrame, so an Escape in a later frame both quits
				// in Update and closes the prompt in OnGUI.
				gonnaExit = true;
				
			}

		}

			// Each button here uses the same rectangle and action as its English counterpart, with
			// only the label changed.
			if (Spanish == 1) {

					//-----------------------------------------------------

					if (GUI.Button(new Rect( Screen.width/1.233f , Screen.height/3.8f , Screen.width/6f , Screen.height/6f) , "Creditos") )
					{
						Application.LoadLevel("Credits");
					}

					//--------------------------------------------------------------------------
			
					if (GUI.Button(new Rect( Screen.width/48f, Screen.height/1.76f , Screen.width/1.0465f, Screen.height/14.5f ), "Tienda" )) {
				
						Application.LoadLevel ("Shop");
					}
			
					//--------------------------------------------------------------------------
					
					if (GUI.Button( new Rect( Screen.width/48f , Screen.height/1.5f , Screen.width/1.0465f , Screen.height/14.5f ), "Cambiar de idioma" )) {
				
						Application.LoadLevel ("SelectorDeIdioma");
				
					}
					
					//--------------------------------------------------------------------------
				
					if (GUI.Button( new Rect( Screen.width/48f , Screen.height/1.31f , Screen.width/1.0465f , Screen.height/14.5f ), "Borrar datos" )) {
				
						gonnaDelete = true;
					
					}
					
					//--------------------------------------------------------------------------
			
					if (GUI.Button( new Rect( Screen.width/48f , Screen.height/1.16f , Screen.width/1.0465f , Screen.height/14.5f ), "Salir del juego" )) {
				
						gonnaExit = true;
				
					}

			}

		}

	}

	/// <summary>
	/// Stores the language flags for OnGUI. A missing key reads as 0, which hides every
	/// language-dependent label and button.
	/// </summary>
	void Main (){

		English = PlayerPrefs.GetInt ("English");
		Spanish = PlayerPrefs.GetInt ("Spanish");

	}
	
}
