/*
 * Draws an extra-levels menu with immediate-mode GUI: a title, a back button and ten level buttons
 * that load scenes Level31 to Level40. Start caches the language flags once through Main. Update
 * reloads the purchase and progress flags from PlayerPrefs every frame, and OnGUI turns those
 * cached ints into buttons. A level button is live only when its bought flag is 1 and, for levels
 * 2 to 10, the previous scene's saved flag is also 1. Otherwise it shows the locked icon and does
 * nothing, and clicking a live button swaps the menu for a full-screen splash.
 */
using UnityEngine;

public class LevelSelectorExtras : MonoBehaviour
{
 public bool gonnaDelete = false;
 public bool gonnaExit = false;
 /// <summary>
 /// Set to true by any live level button. While it is true, OnGUI draws only the splash box and
 /// skips the title, back button and level buttons.
 /// </summary>
 public bool loadingLevel = false;
 
 /// <summary>
 /// Drawn in the same full-screen rect as the title box while loadingLevel is true.
 /// </summary>
 public Texture2D LoadingSplashImage;
 
 /// <summary>
 /// A value of 1 selects the language for the title and back button. Both are read only at Start.
 /// If both are 1, both texts draw in the same rects on top of each other; if neither is 1, no
 /// title or back button is drawn and only Escape leaves the screen.
 /// </summary>
 public	int English;
 public	int Spanish;
 	
 /// <summary>
 /// A value of 1 means the slot is purchased. PlayerPrefs.GetInt returns 0 for a missing key, so an
 /// unset slot counts as not bought. Any value other than 0 or 1 matches no branch in OnGUI, so
 /// that slot draws no button at all.
 /// </summary>
 public	int boughtLevel1;
 public	int boughtLevel2;
 public	int boughtLevel3;
 public	int boughtLevel4;
 public	int boughtLevel5;
 public	int boughtLevel6;
 public	int boughtLevel7;
 public	int boughtLevel8;
 public	int boughtLevel9;
 public	int boughtLevel10;
 	
 /// <summary>
 /// Completion flags of scenes Level31 to Level39, read from SavedLevel31 to SavedLevel39. Button n
 /// (2 to 10) is gated by levelReached(29+n); for example, button 5 checks levelReached34, the flag
 /// of the scene just before Level35.
 /// </summary>
 public	int levelReached31;
 public	int levelReached32;
 public	int levelReached33;
 public	int levelReached34;
 public	int levelReached35;
 public	int levelReached36;
 public	int levelReached37;
 public	int levelReached38;
 public	int levelReached39;

 /// <summary>
 /// iconL is the face of every locked button; icon1 to icon10 appear only on live buttons 1 to 10.
 /// </summary>
 public	Texture2D iconL;
 public	Texture2D icon1;
 public	Texture2D icon2;
 public	Texture2D icon3;
 public	Texture2D icon4;
 public	Texture2D icon5;
 public	Texture2D icon6;
 public	Texture2D icon7;
 public	Texture2D icon8;
 public	Texture2D icon9;
 public	Texture2D icon10;
  
	  	/// <summary>
	  	/// Reading the flags every frame means a purchase or save made while this menu is open
	  	/// shows up on the next frame without reloading the scene.
	  	/// </summary>
	  	void Update(){
	  		boughtLevel1 = PlayerPrefs.GetInt("boughtLevel1");
            boughtLevel2 = PlayerPrefs.GetInt("boughtLevel2");
            boughtLevel3 = PlayerPrefs.GetInt("boughtLevel3");
            boughtLevel4 = PlayerPrefs.GetInt("boughtLevel4");
            boughtLevel5 = PlayerPrefs.GetInt("boughtLevel5");
            boughtLevel6 = PlayerPrefs.GetInt("boughtLevel6");
            boughtLevel7 = PlayerPrefs.GetInt("boughtLevel7");
            boughtLevel8 = PlayerPrefs.GetInt("boughtLevel8");
            boughtLevel9 = PlayerPrefs.GetInt("boughtLevel9");
            boughtLevel10 = PlayerPrefs.GetInt("boughtLevel10");
            
            levelReached31 = PlayerPrefs.GetInt("SavedLevel31");
            levelReached32 = PlayerPrefs.GetInt("SavedLevel32");
            levelReached33 = PlayerPrefs.GetInt("SavedLevel33");
            levelReached34 = PlayerPrefs.GetInt("SavedLevel34");
            levelReached35 = PlayerPrefs.GetInt("SavedLevel35");
            levelReached36 = PlayerPrefs.GetInt("SavedLevel36");
            levelReached37 = PlayerPrefs.GetInt("SavedLevel37");
            levelReached38 = PlayerPrefs.GetInt("SavedLevel38");
            levelReached39 = PlayerPrefs.GetInt("SavedLevel39");
	  		
	  	     // Escape and the back button both lead to LevelSelect, so they are two routes to the
	  	     // same scene.
	  	     if (Input.GetKeyDown(KeyCode.Escape)){
                Application.LoadLevel ("LevelSelect");
             }
	  	}
	  	
	   /// <summary>
	   /// Main has to run before the first OnGUI pass so the title and back button pick the right
	   /// language. The sleep timeout stops the screen from dimming while the menu waits for input.
	   /// </summary>
	   void Start(){ 
	  	 Main ();
	  	 Screen.sleepTimeout = SleepTimeout.NeverSleep; 
	   }
	
    /// <summary>
    /// Every rect is a fraction of the current screen size, so the layout scales with resolution.
    /// On 1920x1080 the title box spans x 19.2, y 28.4, width 1882.4 and height 1028.6, which is
    /// nearly the whole screen.
    /// </summary>
    void OnGUI(){
    if (loadingLevel){
	    	GUI.Box(new Rect(Screen.width/100f,Screen.height/38f,Screen.width/1.02f, Screen.height/1.05f), LoadingSplashImage);}
	    
	    // Because the splash branch above is exclusive with this block, nothing in the menu stays
	    // clickable once a level has been chosen.
	    if (!loadingLevel){
    	if (English == 1) 
        GUI.Box(new Rect(Screen.width/100f,Screen.height/38f,Screen.width/1.02f, Screen.height/1.05f),"EXTRA LEVELS, SELECT A LEVEL TO PLAY"); 
        if (Spanish == 1)
        GUI.Box(new Rect(Screen.width/100f,Screen.height/38f,Screen.width/1.02f, Screen.height/1.05f),"NIVELES EXTRA, SELECCIONA UN NIVEL PARA JUGAR");
	    	
	    // The back button sits near the bottom. On 1920x1080 its rect is x 40, y 931, width 1834.6
	    // and height 74.5.
	    if (English == 1)
   		if (GUI.Button(new Rect(Screen.width/48f, Screen.height/1.16f,Screen.width/1.0465f, Screen.height/14.5f), "Go back to main menu")){
    	Application.LoadLevel ("LevelSelect");}
    
   	if (Spanish == 1) 
    if (GUI.Button(new Rect(Screen.width/48f, Screen.height/1.16f,Screen.width/1.0465f, Screen.height/14.5f), "Volver al menu principal")){
    	Application.LoadLevel ("LevelSelect");}
    	
    		//LEVEL 1
    	if (boughtLevel1 == 0) //If level not bought
    	if (GUI.Button(new Rect(Screen.width/48f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
    	
    	// Level 1 depends only on its bought flag. The unbought branch above draws iconL in the
    	// same rect with an empty body, so clicking it does nothing. On 1920x1080 this button is
    	// at x 40, y 177, with size 147.7 by 74.5.
    	if (boughtLevel1 == 1) //If level bought
    	if (GUI.Button(new Rect(Screen.width/48f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), icon1)){
    		// The flag is set before the scene load so that later OnGUI passes show the splash
    		// until the new scene replaces this one.
    		loadingLevel = true;
    		Application.LoadLevel ("Level31"); 
    	}
    	
    	
    	    	//LEVEL 2
    	if (levelReached31 == 0 && boughtLevel2 == 0) //If level not open && not bought
      if (GUI.Button(new Rect(Screen.width/9.25f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
      // Levels 2 to 10 each test all four combinations of reached and bought on the same rect.
      // Three of them draw iconL with an empty body, so exactly one button is drawn when both
      // flags are 0 or 1. Only the case where both are 1 loads a scene.
      if (levelReached31 == 0 && boughtLevel2 == 1) //If level not open && bought
      if (GUI.Button(new Rect(Screen.width/9.25f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       if (levelReached31 == 1 && boughtLevel2 == 0) //If level reached && not bought
     if (GUI.Button(new Rect(Screen.width/9.25f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       // Button 2 is live only after Level31 has been saved as completed and slot 2 has been
       // bought. Its x is width/9.25, which is 207.6 on a 1920 width, about 167.6 to the right of
       // button 1.
       if (levelReached31 == 1 && boughtLevel2 == 1) //If level reached && bought
             if (GUI.Button(new Rect(Screen.width/9.25f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), icon2)){
			 loadingLevel = true;
               Application.LoadLevel ("Level32");
     	     }
     	     
     	     	     	     	     	     
    	//LEVEL 3
    	if (levelReached32 == 0 && boughtLevel3 == 0) //If level not open && not bought
      if (GUI.Button(new Rect(Screen.width/5.13f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
      if (levelReached32 == 0 && boughtLevel3 == 1) //If level not open && bought
      if (GUI.Button(new Rect(Screen.width/5.13f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       if (levelReached32 == 1 && boughtLevel3 == 0) //If level reached && not bought
     if (GUI.Button(new Rect(Screen.width/5.13f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       // Button 3 needs Level32's saved flag and slot 3's purchase. Its x of width/5.13 gives
       // 374.3 on a 1920 width.
       if (levelReached32 == 1 && boughtLevel3 == 1) //If level reached && bought
             if (GUI.Button(new Rect(Screen.width/5.13f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), icon3)){
			 loadingLevel = true;
               Application.LoadLevel ("Level33");
     	     }
     	
     	
     	//LEVEL 4
    	if (levelReached33 == 0 && boughtLevel4 == 0) //If level not open && not bought
      if (GUI.Button(new Rect(Screen.width/3.52f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
      if (levelReached33 == 0 && boughtLevel4 == 1) //If level not open && bought
      if (GUI.Button(new Rect(Screen.width/3.52f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       if (levelReached33 == 1 && boughtLevel4 == 0) //If level reached && not bought
     if (GUI.Button(new Rect(Screen.width/3.52f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       // The divisors shrink from button to button so each one sits roughly one button width plus
       // a small gap further right. On a 1920 width, button 4 lands at x 545.5.
       if (levelReached33 == 1 && boughtLevel4 == 1) //If level reached && bought
             if (GUI.Button(new Rect(Screen.width/3.52f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), icon4)){
			 loadingLevel = true;
               Application.LoadLevel ("Level34");
     	     }

        
    	//LEVEL 5
    	if (levelReached34 == 0 && boughtLevel5 == 0) //If level not open && not bought
      if (GUI.Button(new Rect(Screen.width/2.685f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
      if (levelReached34 == 0 && boughtLevel5 == 1) //If level not open && bought
      if (GUI.Button(new Rect(Screen.width/2.685f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       if (levelReached34 == 1 && boughtLevel5 == 0) //If level reached && not bought
     if (GUI.Button(new Rect(Screen.width/2.685f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       // Button 5 loads Level35 and is gated by SavedLevel34. Its x is 715.1 on a 1920 width.
       if (levelReached34 == 1 && boughtLevel5 == 1) //If level reached && bought
             if (GUI.Button(new Rect(Screen.width/2.685f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), icon5)){
			 loadingLevel = true;
               Application.LoadLevel ("Level35");
     	     }

       
    	//LEVEL 6
    	if (levelReached35 == 0 && boughtLevel6 == 0) //If level not open && not bought
      if (GUI.Button(new Rect(Screen.width/2.178f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
      if (levelReached35 == 0 && boughtLevel6 == 1) //If level not open && bought
      if (GUI.Button(new Rect(Screen.width/2.178f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       if (levelReached35 == 1 && boughtLevel6 == 0) //If level reached && not bought
     if (GUI.Button(new Rect(Screen.width/2.178f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       // Button 6 loads Level36 and is gated by SavedLevel35. Its x is 881.5 on a 1920 width.
       if (levelReached35 == 1 && boughtLevel6 == 1) //If level reached && bought
             if (GUI.Button(new Rect(Screen.width/2.178f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), icon6)){
			 loadingLevel = true;
               Application.LoadLevel ("Level36");
     	     }


        
    	//LEVEL 7
    	if (levelReached36 == 0 && boughtLevel7 == 0) //If level not open && not bought
      if (GUI.Button(new Rect(Screen.width/1.83f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
      if (levelReached36 == 0 && boughtLevel7 == 1) //If level not open && bought
      if (GUI.Button(new Rect(Screen.width/1.83f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       if (levelReached36 == 1 && boughtLevel7 == 0) //If level reached && not bought
     if (GUI.Button(new Rect(Screen.width/1.83f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       // Button 7 loads Level37 and is gated by SavedLevel36. Its x is 1049.2 on a 1920 width.
       if (levelReached36 == 1 && boughtLevel7 == 1) //If level reached && bought
             if (GUI.Button(new Rect(Screen.width/1.83f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), icon7)){
			 loadingLevel = true;
               Application.LoadLevel ("Level37");
     	     }


        
    	//LEVEL 8
    	if (levelReached37 == 0 && boughtLevel8 == 0) //If level not open && not bought
      if (GUI.Button(new Rect(Screen.width/1.576f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
      if (levelReached37 == 0 && boughtLevel8 == 1) //If level not open && bought
      if (GUI.Button(new Rect(Screen.width/1.576f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       if (levelReached37 == 1 && boughtLevel8 == 0) //If level reached && not bought
     if (GUI.Button(new Rect(Screen.width/1.576f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       // Button 8 loads Level38 and is gated by SavedLevel37. Its x is 1218.3 on a 1920 width.
       if (levelReached37 == 1 && boughtLevel8 == 1) //If level reached && bought
             if (GUI.Button(new Rect(Screen.width/1.576f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), icon8)){
			 loadingLevel = true;
               Application.LoadLevel ("Level38");
     	     }

        
    	//LEVEL 9
    	if (levelReached38 == 0 && boughtLevel9 == 0) //If level not open && not bought
      if (GUI.Button(new Rect(Screen.width/1.383f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
      if (levelReached38 == 0 && boughtLevel9 == 1) //If level not open && bought
      if (GUI.Button(new Rect(Screen.width/1.383f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       if (levelReached38 == 1 && boughtLevel9 == 0) //If level reached && not bought
     if (GUI.Button(new Rect(Screen.width/1.383f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       // Button 9 loads Level39 and is gated by SavedLevel38. Its x is 1388.3 on a 1920 width.
       if (levelReached38 == 1 && boughtLevel9 == 1) //If level reached && bought
             if (GUI.Button(new Rect(Screen.width/1.383f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), icon9)){
			 loadingLevel = true;
               Application.LoadLevel ("Level39");
     	     }

        
    	//LEVEL 10
    	if (levelReached39 == 0 && boughtLevel10 == 0) //If level not open && not bought
      if (GUI.Button(new Rect(Screen.width/1.233f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
      if (levelReached39 == 0 && boughtLevel10 == 1) //If level not open && bought
      if (GUI.Button(new Rect(Screen.width/1.233f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       if (levelReached39 == 1 && boughtLevel10 == 0) //If level reached && not bought
     if (GUI.Button(new Rect(Screen.width/1.233f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), iconL)){}
       
       // Button 10 loads Level40 and is gated by SavedLevel39. Its x is 1557.2 on a 1920 width, so
       // its right edge reaches about 1704.9.
       if (levelReached39 == 1 && boughtLevel10 == 1) //If level reached && bought
             if (GUI.Button(new Rect(Screen.width/1.233f, Screen.height/6.1f,Screen.width/13f, Screen.height/14.5f), icon10)){
			 loadingLevel = true;
               Application.LoadLevel ("Level40");
     	     }
    }
    }
    
      /// <summary>
      /// Missing language keys read as 0, which leaves both flags off.
      /// </summary>
      void Main () {
    	English = PlayerPrefs.GetInt("English");
    	Spanish = PlayerPrefs.GetInt("Spanish");
    }
    }
