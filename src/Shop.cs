/*
 * Draws a shop screen with Unity's immediate-mode GUI, where the player spends a saved score on
 * ball textures or unlocks extra levels in order. All persistent state lives in PlayerPrefs: OnGUI
 * re-reads the purchase and equip keys at the start of each call, and clicks write keys back, so a
 * purchase or equip change is drawn on the next OnGUI pass. Awake loads the score and the two
 * code-entry flags, then Start calls Main to load the language flags and the equipped index before
 * the first OnGUI runs. Three private bools pick which panel is open, and opening one closes the
 * other two. A code entry box can set every unlock key at once, after which it hides itself for
 * good.
 */
using UnityEngine;
using System;

[Serializable]
public class Shop : MonoBehaviour
{
    /// <summary>
    /// True while the ball-texture grid is shown. Each panel's open button sets the other two panel
    /// flags to false, so at most one panel opens from a click; clicking the same button again only
    /// clears its own flag.
    /// </summary>
    private bool showGraphicsDropDown = false;
    /// <summary>
    /// True while the extra-levels grid is shown. Its toggle button is drawn only when
    /// levelReached30 is 1, so this panel can only be opened once that flag is set.
    /// </summary>
    private bool showGraphicsDropDown1 = false;
    /// <summary>
    /// True while the code entry row is shown. It is only opened from the code button, which exists
    /// only while CheckCheat and Cheated are both 0.
    /// </summary>
    private bool showCheatBox = false;
    /// <summary>
    /// Holds the text typed into the code field between OnGUI calls. GUI.TextField returns the
    /// edited string each call, so it must be stored back here or typing would be lost. The field
    /// caps it at four characters.
    /// </summary>
    private string CheatNumber = "";

 
    //SaveAndLoadLanguages
    public int Cheated = 0;
    /// <summary>
    /// Cheated becomes 1 in PlayerPrefs when the entered code matches; CheckCheat becomes 1 once
    /// the unlock pass has written all keys. Neither is re-read in OnGUI, only in Awake and Main,
    /// which is why the code path reloads the scene before acting on them.
    /// </summary>
    public int CheckCheat = 0;

    /// <summary>
    /// Language flags read once in Main. Each labelled button is drawn once per flag that equals 1,
    /// at the same rectangle for both languages. With neither flag at 1, no text buttons (back,
    /// textures, extra levels, code) are drawn at all, though Escape still leaves the scene.
    /// </summary>
    public int English = 0;
    public int Spanish = 0;

    /// <summary>
    /// Copied from the "SavedLevel30" key on each OnGUI call. A value of 0 draws a locked
    /// placeholder, 1 draws the extra-levels toggle, and any other value draws neither.
    /// </summary>
    public int levelReached30 = 0;
    /// <summary>
    /// Ownership flags for textures 1 to 26, refreshed from PlayerPrefs at the top of each OnGUI
    /// call. A value of 1 means owned, 0 means a buy button is drawn. Because they are only
    /// refreshed at the top, a purchase made during one call is reflected from the next call on.
    /// </summary>
    public int boughtTexture1 = 0;
    public int boughtTexture2 = 0;
    public int boughtTexture3 = 0;
    public int boughtTexture4 = 0;
    public int boughtTexture5 = 0;
    public int boughtTexture6 = 0;
    public int boughtTexture7 = 0;
    public int boughtTexture8 = 0;
    public int boughtTexture9 = 0;
    public int boughtTexture10 = 0;
    public int boughtTexture11 = 0;
    public int boughtTexture12 = 0;
    public int boughtTexture13 = 0;
    public int boughtTexture14 = 0;
    public int boughtTexture15 = 0;
    public int boughtTexture16 = 0;
    public int boughtTexture17 = 0;
    public int boughtTexture18 = 0;
    public int boughtTexture19 = 0;
    public int boughtTexture20 = 0;
    public int boughtTexture21 = 0;
    public int boughtTexture22 = 0;
    public int boughtTexture23 = 0;
    public int boughtTexture24 = 0;
    public int boughtTexture25 = 0;
    public int boughtTexture26 = 0;

    /// <summary>
    /// Ownership flags for the ten extra levels, refreshed the same way as the texture flags. Level
    /// N can only be bought while level N-1 reads 1 here, except level 1, which needs no
    /// predecessor.
    /// </summary>
    public int boughtLevel1 = 0;
    public int boughtLevel2 = 0;
    public int boughtLevel3 = 0;
    public int boughtLevel4 = 0;
    public int boughtLevel5 = 0;
    public int boughtLevel6 = 0;
    public int boughtLevel7 = 0;
    public int boughtLevel8 = 0;
    public int boughtLevel9 = 0;
    public int boughtLevel10 = 0;



    /// <summary>
    /// Image on the buy button for whichever extra level is next in the chain.
    /// </summary>
    public Texture2D LevelNotBought;

  

    /// <summary>
    /// Images shown in a plain, non-clickable box once the matching extra level is owned.
    /// </summary>
    public Texture2D level1;
    public Texture2D level2;
    public Texture2D level3;
    public Texture2D level4;
    public Texture2D level5;
    public Texture2D level6;
    public Texture2D level7;
    public Texture2D level8;
    public Texture2D level9;
    public Texture2D level10;

    /// <summary>
    /// scoreText is the icon beside the score number; locked is the image on placeholder buttons
    /// that do nothing when clicked.
    /// </summary>
    public Texture2D scoreText;
    public Texture2D locked;

    //TEXTURES
    public Texture2D Texture0NotActive;
    /// <summary>
    /// Texture 0 is the default skin: it needs no purchase, so it only has an active and an
    /// inactive image and no not-bought image.
    /// </summary>
    public Texture2D Texture0Active;

    /// <summary>
    /// Every purchasable texture has three images: not bought (buy button), bought but not equipped
    /// (equip button), and bought and equipped (inert button).
    /// </summary>
    public Texture2D Texture1NotBought;
    public Texture2D Texture1BoughtNotActive;
    public Texture2D Texture1BoughtActive;

    public Texture2D Texture2NotBought;
    public Texture2D Texture2BoughtNotActive;
    public Texture2D Texture2BoughtActive;

    public Texture2D Texture3NotBought;
    public Texture2D Texture3BoughtNotActive;
    public Texture2D Texture3BoughtActive;

    public Texture2D Texture4NotBought;
    public Texture2D Texture4BoughtNotActive;
    public Texture2D Texture4BoughtActive;

    public Texture2D Texture5NotBought;
    public Texture2D Texture5BoughtNotActive;
    public Texture2D Texture5BoughtActive;

    public Texture2D Texture6NotBought;
    public Texture2D Texture6BoughtNotActive;
    public Texture2D Texture6BoughtActive;

    public Texture2D Texture7NotBought;
    public Texture2D Texture7BoughtNotActive;
    public Texture2D Texture7BoughtActive;

    public Texture2D Texture8NotBought;
    public Texture2D Texture8BoughtNotActive;
    public Texture2D Texture8BoughtActive;

    public Texture2D Texture9NotBought;
    public Texture2D Texture9BoughtNotActive;
    public Texture2D Texture9BoughtActive;

    public Texture2D Texture10NotBought;
    public Texture2D Texture10BoughtNotActive;
    public Texture2D Texture10BoughtActive;

    public Texture2D Texture11NotBought;
    public Texture2D Texture11BoughtNotActive;
    public Texture2D Texture11BoughtActive;

    public Texture2D Texture12NotBought;
    public Texture2D Texture12BoughtNotActive;
    public Texture2D Texture12BoughtActive;

    public Texture2D Texture13NotBought;
    public Texture2D Texture13BoughtNotActive;
    public Texture2D Texture13BoughtActive;

    public Texture2D Texture14NotBought;
    public Texture2D Texture14BoughtNotActive;
    public Texture2D Texture14BoughtActive;

    public Texture2D Texture15NotBought;
    public Texture2D Texture15BoughtNotActive;
    public Texture2D Texture15BoughtActive;

    public Texture2D Texture16NotBought;
    public Texture2D Texture16BoughtNotActive;
    public Texture2D Texture16BoughtActive;

    public Texture2D Texture17NotBought;
    public Texture2D Texture17BoughtNotActive;
    public Texture2D Texture17BoughtActive;

    public Texture2D Texture18NotBought;
    public Texture2D Texture18BoughtNotActive;
    public Texture2D Texture18BoughtActive;

    public Texture2D Texture19NotBought;
    public Texture2D Texture19BoughtNotActive;
    public Texture2D Texture19BoughtActive;

    public Texture2D Texture20NotBought;
    public Texture2D Texture20BoughtNotActive;
    public Texture2D Texture20BoughtActive;

    public Texture2D Texture21NotBought;
    public Texture2D Texture21BoughtNotActive;
    public Texture2D Texture21BoughtActive;

    public Texture2D Texture22NotBought;
    public Texture2D Texture22BoughtNotActive;
    public Texture2D Texture22BoughtActive;

    public Texture2D Texture23NotBought;
    public Texture2D Texture23BoughtNotActive;
    public Texture2D Texture23BoughtActive;

    public Texture2D Texture24NotBought;
    public Texture2D Texture24BoughtNotActive;
    public Texture2D Texture24BoughtActive;

    public Texture2D Texture25NotBought;
    public Texture2D Texture25BoughtNotActive;
    public Texture2D Texture25BoughtActive;

    public Texture2D Texture26NotBought;
    public Texture2D Texture26BoughtNotActive;
    public Texture2D Texture26BoughtActive;

    /// <summary>
    /// Loaded in Awake only when the key exists. Each purchase lowers this field and writes the new
    /// value to the "score" key at once, and every price check tests it against one below the
    /// price, so it cannot go below zero through these purchases. The equipped skin index lives in
    /// Equiped below it.
    /// </summary>
    public int score = 0;

    //SkinChange
    public int Equiped = 0;



    /// <summary>
    /// Runs before Start. Without the HasKey check, score would still read 0 from a missing key, so
    /// the check only avoids overwriting the field's own initial value.
    /// </summary>
    public void Awake()
    {
        if (PlayerPrefs.HasKey("score"))
        {
            score = PlayerPrefs.GetInt("score");
        }

        // These two reads are repeated in Main; the later read in Main gives the same values since
        // nothing writes these keys between Awake and Start.
        Cheated = PlayerPrefs.GetInt("Cheated");
        CheckCheat = PlayerPrefs.GetInt("CheckCheat");
    }


	// Use this for initialization
	public void Start () {
        // Main must run before the first OnGUI because the language flags are never read anywhere
        // else; without it no labelled buttons would appear.
        Main ();
        // Stops the device screen from dimming or sleeping while this scene is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep; //Plataformas moviles
	}

    /// <summary>
    /// Unity calls OnGUI once per GUI event, which can be several times a frame, so all these
    /// PlayerPrefs reads and every button check run on each of those calls. Buttons report a click
    /// only on the event that carries it.
    /// </summary>
    public void OnGUI()
    {
        // Re-read each call so that an equip click, which only writes PlayerPrefs, shows the new
        // active image on the next pass.
        Equiped = PlayerPrefs.GetInt("Equiped");

        // The flag comes from a key named "SavedLevel30", not from a shop key; the code unlock
        // pass below also sets that key to 1.
        levelReached30 = PlayerPrefs.GetInt("SavedLevel30");

        // Reloading all 26 flags on every call keeps them in step with writes made by the buy
        // buttons and by the code unlock pass.
        boughtTexture1 = PlayerPrefs.GetInt("boughtTexture1");
        boughtTexture2 = PlayerPrefs.GetInt("boughtTexture2");
        boughtTexture3 = PlayerPrefs.GetInt("boughtTexture3");
        boughtTexture4 = PlayerPrefs.GetInt("boughtTexture4");
        boughtTexture5 = PlayerPrefs.GetInt("boughtTexture5");
        boughtTexture6 = PlayerPrefs.GetInt("boughtTexture6");
        boughtTexture7 = PlayerPrefs.GetInt("boughtTexture7");
        boughtTexture8 = PlayerPrefs.GetInt("boughtTexture8");
        boughtTexture9 = PlayerPrefs.GetInt("boughtTexture9");
        boughtTexture10 = PlayerPrefs.GetInt("boughtTexture10");
        boughtTexture11 = PlayerPrefs.GetInt("boughtTexture11");
        boughtTexture12 = PlayerPrefs.GetInt("boughtTexture12");
        boughtTexture13 = PlayerPrefs.GetInt("boughtTexture13");
        boughtTexture14 = PlayerPrefs.GetInt("boughtTexture14");
        boughtTexture15 = PlayerPrefs.GetInt("boughtTexture15");
        boughtTexture16 = PlayerPrefs.GetInt("boughtTexture16");
        boughtTexture17 = PlayerPrefs.GetInt("boughtTexture17");
        boughtTexture18 = PlayerPrefs.GetInt("boughtTexture18");
        boughtTexture19 = PlayerPrefs.GetInt("boughtTexture19");
        boughtTexture20 = PlayerPrefs.GetInt("boughtTexture20");
        boughtTexture21 = PlayerPrefs.GetInt("boughtTexture21");
        boughtTexture22 = PlayerPrefs.GetInt("boughtTexture22");
        boughtTexture23 = PlayerPrefs.GetInt("boughtTexture23");
        boughtTexture24 = PlayerPrefs.GetInt("boughtTexture24");
        boughtTexture25 = PlayerPrefs.GetInt("boughtTexture25");
        boughtTexture26 = PlayerPrefs.GetInt("boughtTexture26");

        // Same per-call reload for the ten extra-level flags.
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

       

        // All rectangles are fractions of the current screen size, so the layout scales with
        // resolution. For a 1920×1080 screen this icon sits at x ≈ 1699, y ≈ 14, about 77×68
        // pixels, and the score number box sits just to its right.
        GUI.Box(new Rect(Screen.width / 1.13f, Screen.height / 75f, Screen.width / 25f, Screen.height / 16f), scoreText);

        GUI.Box(new Rect(Screen.width / 1.075f, Screen.height / 55f, Screen.width / 15f, Screen.height / 18f), score.ToString());

        // Escape is also the back key on Android, so this gives a hardware way out of the shop to
        // the "LevelSelect" scene even when no language flag is set.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("LevelSelect");
        }

        // Wide back button across the bottom of the screen; the Spanish block below draws a button
        // at the same rectangle with a Spanish label.
        if (English == 1)
        {
            if (GUI.Button(new Rect(Screen.width / 48f, Screen.height / 1.16f, Screen.width / 1.0465f, Screen.height / 14.5f), ("Go back to main menu")))
            {
                Application.LoadLevel("LevelSelect");
            }
        }

        if (Spanish == 1)
        {
            if (GUI.Button(new Rect(Screen.width / 48f, Screen.height / 1.16f, Screen.width / 1.0465f, Screen.height / 14.5f), ("Volver al menu principal")))
            {
                Application.LoadLevel("LevelSelect");
            }
        }

        // Toggles the texture grid. Opening it closes the extra-levels and code panels; clicking
        // it again while open just hides the grid.
        if (English == 1)
        {
            if (GUI.Button(new Rect(Screen.width / 40f, Screen.height / 12f, Screen.width / 7.8f, Screen.height / 9.4f), ("Ball textures")))
            {
                if (showGraphicsDropDown == false)
                {
                    showGraphicsDropDown = true;
                    showGraphicsDropDown1 = false;
                    showCheatBox = false;
                }
                else
                    showGraphicsDropDown = false;

            }
        }

        if (Spanish == 1)
        {
            if (GUI.Button(new Rect(Screen.width / 40f, Screen.height / 12f, Screen.width / 7.8f, Screen.height / 9.4f), ("Texturas pelota")))
            {
                if (showGraphicsDropDown == false)
                {
                    showGraphicsDropDown = true;
                    showGraphicsDropDown1 = false;
                    showCheatBox = false;
                }
                else
                    showGraphicsDropDown = false;

            }
        }

        // The grid has nine columns at x = width/6.3, /4.1, /3.01, /2.38, /1.967, /1.686, /1.465,
        // /1.296 and /1.163, and three rows at y = height/12, /4.5 and /2.8. Textures 0 to 8 fill
        // the first row, 9 to 17 the second and 18 to 26 the third. On 1920×1080 the first cell is
        // at x ≈ 305, y = 90, 120×115 pixels.
        if (showGraphicsDropDown == true)
        {
            // When equipped, the active image is drawn as a button whose return value is ignored,
            // so clicking the current skin does nothing.
            if (Equiped == 0)
            {
                GUI.Button(new Rect(Screen.width / 6.3f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture0Active, GUIStyle.none);
            }
            else if (GUI.Button(new Rect(Screen.width / 6.3f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture0NotActive, GUIStyle.none))
            {
                // Only PlayerPrefs changes here; the Equiped field and the images update on the
                // next OnGUI call when the key is re-read.
                PlayerPrefs.SetInt("Equiped", 0);
            }
           
            

            // Each texture follows one pattern: owned and equipped draws an inert button, owned
            // but not equipped draws an equip button, not owned draws a buy button. In the buy
            // condition GUI.Button comes before the score test, so the buy button is drawn
            // whatever the score, but a click with too little score does nothing.
            if (boughtTexture1 == 1)
            {
                if (Equiped == 1)
                {
                    GUI.Button(new Rect(Screen.width / 4.1f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture1BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 4.1f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture1BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 1);
                }

            }
            else if (boughtTexture1 == 0 && GUI.Button(new Rect(Screen.width / 4.1f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture1NotBought, GUIStyle.none) && score > 49)
            {
                // A purchase writes ownership, equips the new texture and saves the score.
                // Example: with score 120, buying texture 1 leaves 70, and the texture shows as
                // owned and equipped on the next call.
                score = score - 50;

                PlayerPrefs.SetInt("boughtTexture1", 1);
                PlayerPrefs.SetInt("Equiped", 1);
                PlayerPrefs.SetInt("score", score);
            }

            
            // Textures 1 to 5 all cost 50, tested as score > 49 so that exactly 50 is enough.
            if (boughtTexture2 == 1)
            {
                if (Equiped == 2)
                {
                    GUI.Button(new Rect(Screen.width / 3.01f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture2BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 3.01f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture2BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 2);
                }

            }
            if (boughtTexture2 == 0 && GUI.Button(new Rect(Screen.width / 3.01f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture2NotBought, GUIStyle.none) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtTexture2", 1);
                PlayerPrefs.SetInt("Equiped", 2);
                PlayerPrefs.SetInt("score", score);
            }

            

            if (boughtTexture3 == 1)
            {
                if (Equiped == 3)
                {
                    GUI.Button(new Rect(Screen.width / 2.38f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture3BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 2.38f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture3BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 3);
                }

            }
            if (boughtTexture3 == 0 && GUI.Button(new Rect(Screen.width / 2.38f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture3NotBought, GUIStyle.none) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtTexture3", 1);
                PlayerPrefs.SetInt("Equiped", 3);
                PlayerPrefs.SetInt("score", score);
            }
            

            if (boughtTexture4 == 1)
            {
                if (Equiped == 4)
                {
                    GUI.Button(new Rect(Screen.width / 1.967f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture4BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.967f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture4BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 4);
                }

            }
            if (boughtTexture4 == 0 && GUI.Button(new Rect(Screen.width / 1.967f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture4NotBought, GUIStyle.none) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtTexture4", 1);
                PlayerPrefs.SetInt("Equiped", 4);
                PlayerPrefs.SetInt("score", score);
            }
            

            if (boughtTexture5 == 1)
            {
                if (Equiped == 5)
                {
                    GUI.Button(new Rect(Screen.width / 1.686f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture5BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.686f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture5BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 5);
                }

            }
            if (boughtTexture5 == 0 && GUI.Button(new Rect(Screen.width / 1.686f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture5NotBought, GUIStyle.none) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtTexture5", 1);
                PlayerPrefs.SetInt("Equiped", 5);
                PlayerPrefs.SetInt("score", score);
            }
            

            if (boughtTexture6 == 1)
            {
                if (Equiped == 6)
                {
                    GUI.Button(new Rect(Screen.width / 1.465f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture6BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.465f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture6BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 6);
                }

            }
            // Price steps up here: texture 6 costs 60, tested as score > 59.
            if (boughtTexture6 == 0 && GUI.Button(new Rect(Screen.width / 1.465f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture6NotBought, GUIStyle.none) && score > 59)
            {
                score = score - 60;

                PlayerPrefs.SetInt("boughtTexture6", 1);
                PlayerPrefs.SetInt("Equiped", 6);
                PlayerPrefs.SetInt("score", score);
            }
            

            if (boughtTexture7 == 1)
            {
                if (Equiped == 7)
                {
                    GUI.Button(new Rect(Screen.width / 1.296f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture7BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.296f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture7BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 7);
                }

            }
            // Textures 7 and 8 cost 80 each, tested as score > 79.
            if (boughtTexture7 == 0 && GUI.Button(new Rect(Screen.width / 1.296f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture7NotBought, GUIStyle.none) && score > 79)
            {
                score = score - 80;

                PlayerPrefs.SetInt("boughtTexture7", 1);
                PlayerPrefs.SetInt("Equiped", 7);
                PlayerPrefs.SetInt("score", score);
            }
            

            if (boughtTexture8 == 1)
            {
                if (Equiped == 8)
                {
                    GUI.Button(new Rect(Screen.width / 1.163f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture8BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.163f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture8BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 8);
                }

            }

            if (boughtTexture8 == 0 && GUI.Button(new Rect(Screen.width / 1.163f, Screen.height / 12f, Screen.width / 16f, Screen.height / 9.4f), Texture8NotBought, GUIStyle.none) && score > 79)
            {
                score = score - 80;

                PlayerPrefs.SetInt("boughtTexture8", 1);
                PlayerPrefs.SetInt("Equiped", 8);
                PlayerPrefs.SetInt("score", score);
            }

            

            // Texture 9 starts the second row of the grid at y = height/4.5, back in the first
            // column.
            if (boughtTexture9 == 1)
            {
                if (Equiped == 9)
                {
                    GUI.Button(new Rect(Screen.width / 6.3f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture9BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 6.3f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture9BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 9);
                }

            }
            // Textures 9 and 10 cost 95 each; with score 95, buying one leaves 0, and the other
            // then stays unaffordable.
            if (boughtTexture9 == 0 && GUI.Button(new Rect(Screen.width / 6.3f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture9NotBought, GUIStyle.none) && score > 94)
            {
                score = score - 95;

                PlayerPrefs.SetInt("boughtTexture9", 1);
                PlayerPrefs.SetInt("Equiped", 9);
                PlayerPrefs.SetInt("score", score);
            }

            

            if (boughtTexture10 == 1)
            {
                if (Equiped == 10)
                {
                    GUI.Button(new Rect(Screen.width / 4.1f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture10BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 4.1f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture10BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 10);
                }

            }
            if (boughtTexture10 == 0 && GUI.Button(new Rect(Screen.width / 4.1f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture10NotBought, GUIStyle.none) && score > 94)
            {
                score = score - 95;

                PlayerPrefs.SetInt("boughtTexture10", 1);
                PlayerPrefs.SetInt("Equiped", 10);
                PlayerPrefs.SetInt("score", score);
            }
           

            if (boughtTexture11 == 1)
            {
                if (Equiped == 11)
                {
                    GUI.Button(new Rect(Screen.width / 3.01f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture11BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 3.01f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture11BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 11);
                }

            }
            // Textures 11 to 14 cost 100 each, tested as score > 99.
            if (boughtTexture11 == 0 && GUI.Button(new Rect(Screen.width / 3.01f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture11NotBought, GUIStyle.none) && score > 99)
            {
                score = score - 100;

                PlayerPrefs.SetInt("boughtTexture11", 1);
                PlayerPrefs.SetInt("Equiped", 11);
                PlayerPrefs.SetInt("score", score);
            }
            

            if (boughtTexture12 == 1)
            {
                if (Equiped == 12)
                {
                    GUI.Button(new Rect(Screen.width / 2.38f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture12BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 2.38f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture12BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 12);
                }

            }
            if (boughtTexture12 == 0 && GUI.Button(new Rect(Screen.width / 2.38f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture12NotBought, GUIStyle.none) && score > 99)
            {
                score = score - 100;

                PlayerPrefs.SetInt("boughtTexture12", 1);
                PlayerPrefs.SetInt("Equiped", 12);
                PlayerPrefs.SetInt("score", score);
            }
            

            if (boughtTexture13 == 1)
            {
                if (Equiped == 13)
                {
                    GUI.Button(new Rect(Screen.width / 1.967f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture13BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.967f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture13BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 13);
                }

            }
            if (boughtTexture13 == 0 && GUI.Button(new Rect(Screen.width / 1.967f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture13NotBought, GUIStyle.none) && score > 99)
            {
                score = score - 100;

                PlayerPrefs.SetInt("boughtTexture13", 1);
                PlayerPrefs.SetInt("Equiped", 13);
                PlayerPrefs.SetInt("score", score);
            }

            if (boughtTexture14 == 1)
            {
                if (Equiped == 14)
                {
                    GUI.Button(new Rect(Screen.width / 1.686f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture14BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.686f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture14BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 14);
                }

            }
            if (boughtTexture14 == 0 && GUI.Button(new Rect(Screen.width / 1.686f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture14NotBought, GUIStyle.none) && score > 99)
            {
                score = score - 100;

                PlayerPrefs.SetInt("boughtTexture14", 1);
                PlayerPrefs.SetInt("Equiped", 14);
                PlayerPrefs.SetInt("score", score);
            }
            

            if (boughtTexture15 == 1)
            {
                if (Equiped == 15)
                {
                    GUI.Button(new Rect(Screen.width / 1.465f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture15BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.465f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture15BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 15);
                }

            }
            // Textures 15 to 17 cost 130 each, tested as score > 129.
            if (boughtTexture15 == 0 && GUI.Button(new Rect(Screen.width / 1.465f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture15NotBought, GUIStyle.none) && score > 129)
            {
                score = score - 130;

                PlayerPrefs.SetInt("boughtTexture15", 1);
                PlayerPrefs.SetInt("Equiped", 15);
                PlayerPrefs.SetInt("score", score);
            }
           

            if (boughtTexture16 == 1)
            {
                if (Equiped == 16)
                {
                    GUI.Button(new Rect(Screen.width / 1.296f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture16BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.296f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture16BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 16);
                }

            }
            if (boughtTexture16 == 0 && GUI.Button(new Rect(Screen.width / 1.296f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture16NotBought, GUIStyle.none) && score > 129)
            {
                score = score - 130;

                PlayerPrefs.SetInt("boughtTexture16", 1);
                PlayerPrefs.SetInt("Equiped", 16);
                PlayerPrefs.SetInt("score", score);
            }
            

            if (boughtTexture17 == 1)
            {
                if (Equiped == 17)
                {
                    GUI.Button(new Rect(Screen.width / 1.163f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture17BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.163f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture17BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 17);
                }

            }
            if (boughtTexture17 == 0 && GUI.Button(new Rect(Screen.width / 1.163f, Screen.height / 4.5f, Screen.width / 16f, Screen.height / 9.4f), Texture17NotBought, GUIStyle.none) && score > 129)
            {
                score = score - 130;

                PlayerPrefs.SetInt("boughtTexture17", 1);
                PlayerPrefs.SetInt("Equiped", 17);
                PlayerPrefs.SetInt("score", score);
            }

            

            // Texture 18 starts the third row at y = height/2.8, back in the first column.
            if (boughtTexture18 == 1)
            {
                if (Equiped == 18)
                {
                    GUI.Button(new Rect(Screen.width / 6.3f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture18BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 6.3f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture18BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 18);
                }

            }
            // Textures 18 to 22 cost 170 each, tested as score > 169.
            if (boughtTexture18 == 0 && GUI.Button(new Rect(Screen.width / 6.3f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture18NotBought, GUIStyle.none) && score > 169)
            {
                score = score - 170;

                PlayerPrefs.SetInt("boughtTexture18", 1);
                PlayerPrefs.SetInt("Equiped", 18);
                PlayerPrefs.SetInt("score", score);
            }

            

            if (boughtTexture19 == 1)
            {
                if (Equiped == 19)
                {
                    GUI.Button(new Rect(Screen.width / 4.1f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture19BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 4.1f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture19BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 19);
                }

            }
            if (boughtTexture19 == 0 && GUI.Button(new Rect(Screen.width / 4.1f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture19NotBought, GUIStyle.none) && score > 169)
            {
                score = score - 170;

                PlayerPrefs.SetInt("boughtTexture19", 1);
                PlayerPrefs.SetInt("Equiped", 19);
                PlayerPrefs.SetInt("score", score);
            }

           

            if (boughtTexture20 == 1)
            {
                if (Equiped == 20)
                {
                    GUI.Button(new Rect(Screen.width / 3.01f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture20BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 3.01f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture20BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 20);
                }

            }
            if (boughtTexture20 == 0 && GUI.Button(new Rect(Screen.width / 3.01f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture20NotBought, GUIStyle.none) && score > 169)
            {
                score = score - 170;

                PlayerPrefs.SetInt("boughtTexture20", 1);
                PlayerPrefs.SetInt("Equiped", 20);
                PlayerPrefs.SetInt("score", score);
            }
            

            if (boughtTexture21 == 1)
            {
                if (Equiped == 21)
                {
                    GUI.Button(new Rect(Screen.width / 2.38f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture21BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 2.38f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture21BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 21);
                }

            }
            if (boughtTexture21 == 0 && GUI.Button(new Rect(Screen.width / 2.38f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture21NotBought, GUIStyle.none) && score > 169)
            {
                score = score - 170;

                PlayerPrefs.SetInt("boughtTexture21", 1);
                PlayerPrefs.SetInt("Equiped", 21);
                PlayerPrefs.SetInt("score", score);
            }

            

            if (boughtTexture22 == 1)
            {
                if (Equiped == 22)
                {
                    GUI.Button(new Rect(Screen.width / 1.967f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture22BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.967f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture22BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 22);
                }

            }
            if (boughtTexture22 == 0 && GUI.Button(new Rect(Screen.width / 1.967f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture22NotBought, GUIStyle.none) && score > 169)
            {
                score = score - 170;

                PlayerPrefs.SetInt("boughtTexture22", 1);
                PlayerPrefs.SetInt("Equiped", 22);
                PlayerPrefs.SetInt("score", score);
            }
            

            if (boughtTexture23 == 1)
            {
                if (Equiped == 23)
                {
                    GUI.Button(new Rect(Screen.width / 1.686f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture23BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.686f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture23BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 23);
                }

            }
            // Textures 23 to 26 cost 200 each, the highest price in the shop, tested as score >
            // 199.
            if (boughtTexture23 == 0 && GUI.Button(new Rect(Screen.width / 1.686f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture23NotBought, GUIStyle.none) && score > 199)
            {
                score = score - 200;

                PlayerPrefs.SetInt("boughtTexture23", 1);
                PlayerPrefs.SetInt("Equiped", 23);
                PlayerPrefs.SetInt("score", score);
            }

            if (boughtTexture24 == 1)
            {
                if (Equiped == 24)
                {
                    GUI.Button(new Rect(Screen.width / 1.465f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture24BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.465f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture24BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 24);
                }

            }
            if (boughtTexture24 == 0 && GUI.Button(new Rect(Screen.width / 1.465f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture24NotBought, GUIStyle.none) && score > 199)
            {
                score = score - 200;

                PlayerPrefs.SetInt("boughtTexture24", 1);
                PlayerPrefs.SetInt("Equiped", 24);
                PlayerPrefs.SetInt("score", score);
            }


            if (boughtTexture25 == 1)
            {
                if (Equiped == 25)
                {
                    GUI.Button(new Rect(Screen.width / 1.296f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture25BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.296f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture25BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 25);
                }

            }
            if (boughtTexture25 == 0 && GUI.Button(new Rect(Screen.width / 1.296f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture25NotBought, GUIStyle.none) && score > 199)
            {
                score = score - 200;

                PlayerPrefs.SetInt("boughtTexture25", 1);
                PlayerPrefs.SetInt("Equiped", 25);
                PlayerPrefs.SetInt("score", score);
            }
            

            if (boughtTexture26 == 1)
            {
                if (Equiped == 26)
                {
                    GUI.Button(new Rect(Screen.width / 1.163f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture26BoughtActive, GUIStyle.none);
                }
                else if (GUI.Button(new Rect(Screen.width / 1.163f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture26BoughtNotActive, GUIStyle.none))
                {
                    PlayerPrefs.SetInt("Equiped", 26);
                }

            }
            // Last grid cell, third row and ninth column. On 1920×1080 it sits at x ≈ 1651, y ≈
            // 386.
            if (boughtTexture26 == 0 && GUI.Button(new Rect(Screen.width / 1.163f, Screen.height / 2.8f, Screen.width / 16f, Screen.height / 9.4f), Texture26NotBought, GUIStyle.none) && score > 199)
            {
                score = score - 200;

                PlayerPrefs.SetInt("boughtTexture26", 1);
                PlayerPrefs.SetInt("Equiped", 26);
                PlayerPrefs.SetInt("score", score);
            }


        }


        //LEVELS TO BUY

        if (levelReached30 == 0)
        {
            // Placeholder with the locked image; its click result is discarded, so it only shows
            // that the extra levels are not yet available.
            GUI.Button(new Rect(Screen.width / 40f, Screen.height / 2f, Screen.width / 7.8f, Screen.height / 9.4f), locked);
        }
        else if (levelReached30 == 1)
        {
            // Toggles the extra-levels panel, closing the texture grid and the code panel when
            // opening. The Spanish block below draws a matching button at the same rectangle.
            if (English == 1)
            {
                if (GUI.Button(new Rect(Screen.width / 40f, Screen.height / 2f, Screen.width / 7.8f, Screen.height / 9.4f), ("Extra levels")))
                {
                    if (showGraphicsDropDown1 == false)
                    {
                        showGraphicsDropDown = false;
                        showGraphicsDropDown1 = true;
                        showCheatBox = false;
                    }
                    else
                        showGraphicsDropDown1 = false;
                }
            }

            if (Spanish == 1)
            {
                if (GUI.Button(new Rect(Screen.width / 40f, Screen.height / 2f, Screen.width / 7.8f, Screen.height / 9.4f), ("Niveles extra")))
                {
                    if (showGraphicsDropDown1 == false)
                    {
                        showGraphicsDropDown = false;
                        showGraphicsDropDown1 = true;
                        showCheatBox = false;
                    }
                    else
                        showGraphicsDropDown1 = false;
                }
            }
        }

        // Ten level slots: nine along y = height/2 using the texture grid's column positions, the
        // tenth at y = height/1.6 in the first column. Each level costs 50, tested as score > 49,
        // and each slot shows the level image if owned, a buy button if the previous level is
        // owned, or a locked placeholder if it is not.
        if (showGraphicsDropDown1 == true)
        {
            //LEVEL TO BUY
            if (boughtLevel1 == 1)
            {
                // Owned levels are drawn as a GUI.Box, not a button, so clicking an owned level
                // image does nothing here.
                GUI.Box(new Rect(Screen.width / 6.3f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), level1);
            }


            // Level 1 has no predecessor check, so it is buyable as soon as the panel opens. The
            // button is drawn even with too little score; only the click is ignored.
            if (boughtLevel1 == 0 && GUI.Button(new Rect(Screen.width / 6.3f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), LevelNotBought) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtLevel1", 1);
                PlayerPrefs.SetInt("score", score);
            }

            if (boughtLevel2 == 1)
            {
                GUI.Box(new Rect(Screen.width / 4.1f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), level2);


            }

            // Worked case: with boughtLevel1 = 1 and boughtLevel2 = 0, this slot shows a buy
            // button, while the slot for level 3 shows the locked image because boughtLevel2 is
            // still 0.
            if (boughtLevel1 == 1 && boughtLevel2 == 0 && GUI.Button(new Rect(Screen.width / 4.1f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), LevelNotBought) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtLevel2", 1);
                PlayerPrefs.SetInt("score", score);
            }

            // Inert locked image for slot 2 while level 1 is not yet owned; the later slots repeat
            // this rule with the previous level's flag.
            if (boughtLevel1 == 0)
            {
                GUI.Button(new Rect(Screen.width / 4.1f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), locked);
            }

            if (boughtLevel3 == 1)
            {
                GUI.Box(new Rect(Screen.width / 3.01f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), level3);


            }
            // Level 3 needs level 2; buying writes only the ownership and score keys, with nothing
            // equivalent to equipping.
            if (boughtLevel2 == 1 && boughtLevel3 == 0 && GUI.Button(new Rect(Screen.width / 3.01f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), LevelNotBought) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtLevel3", 1);
                PlayerPrefs.SetInt("score", score);

            }
            if (boughtLevel2 == 0)
            {
                GUI.Button(new Rect(Screen.width / 3.01f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), locked);
            }


            if (boughtLevel4 == 1)
            {
                GUI.Box(new Rect(Screen.width / 2.38f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), level4);


            }
            // Level 4 follows the same chain rule and the same price of 50.
            if (boughtLevel3 == 1 && boughtLevel4 == 0 && GUI.Button(new Rect(Screen.width / 2.38f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), LevelNotBought) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtLevel4", 1);
                PlayerPrefs.SetInt("score", score);


            }
            if (boughtLevel3 == 0)
            {
                GUI.Button(new Rect(Screen.width / 2.38f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), locked);
            }

            if (boughtLevel5 == 1)
            {
                GUI.Box(new Rect(Screen.width / 1.967f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), level5);


            }

            // Level 5 follows the same chain rule; each step of the chain costs 50, so buying all
            // ten from nothing takes 500 in total.
            if (boughtLevel4 == 1 && boughtLevel5 == 0 && GUI.Button(new Rect(Screen.width / 1.967f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), LevelNotBought) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtLevel5", 1);
                PlayerPrefs.SetInt("score", score);
            }
            if (boughtLevel4 == 0)
            {
                GUI.Button(new Rect(Screen.width / 1.967f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), locked);
            }

            if (boughtLevel6 == 1)
            {
                GUI.Box(new Rect(Screen.width / 1.686f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), level6);


            }

            // Level 6 follows the same chain rule.
            if (boughtLevel5 == 1 && boughtLevel6 == 0 && GUI.Button(new Rect(Screen.width / 1.686f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), LevelNotBought) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtLevel6", 1);
                PlayerPrefs.SetInt("score", score);
            }
            if (boughtLevel5 == 0)
            {
                GUI.Button(new Rect(Screen.width / 1.686f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), locked);
            }

            if (boughtLevel7 == 1)
            {
                GUI.Box(new Rect(Screen.width / 1.465f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), level7);
            }

            // Level 7 follows the same chain rule.
            if (boughtLevel6 == 1 && boughtLevel7 == 0 && GUI.Button(new Rect(Screen.width / 1.465f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), LevelNotBought) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtLevel7", 1);
                PlayerPrefs.SetInt("score", score);
            }
            if (boughtLevel6 == 0)
            {
                GUI.Button(new Rect(Screen.width / 1.465f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), locked);
            }

            if (boughtLevel8 == 1)
            {
                GUI.Box(new Rect(Screen.width / 1.296f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), level8);


            }

            // Level 8 follows the same chain rule.
            if (boughtLevel7 == 1 && boughtLevel8 == 0 && GUI.Button(new Rect(Screen.width / 1.296f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), LevelNotBought) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtLevel8", 1);
                PlayerPrefs.SetInt("score", score);
            }
            if (boughtLevel7 == 0)
            {
                GUI.Button(new Rect(Screen.width / 1.296f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), locked);
            }

            if (boughtLevel9 == 1)
            {
                GUI.Box(new Rect(Screen.width / 1.163f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), level9);


            }

            // Level 9 follows the same chain rule; its slot is the last one on the first row.
            if (boughtLevel8 == 1 && boughtLevel9 == 0 && GUI.Button(new Rect(Screen.width / 1.163f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), LevelNotBought) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtLevel9", 1);
                PlayerPrefs.SetInt("score", score);


            }
            if (boughtLevel8 == 0)
            {
                GUI.Button(new Rect(Screen.width / 1.163f, Screen.height / 2f, Screen.width / 16f, Screen.height / 9.4f), locked);
            }

            // Level 10 moves down to the second row at y = height/1.6 because the first row's nine
            // columns are full.
            if (boughtLevel10 == 1)
            {
                GUI.Box(new Rect(Screen.width / 6.3f, Screen.height / 1.6f, Screen.width / 16f, Screen.height / 9.4f), level10);
            }

            // Final link of the chain: needs level 9 owned and score of at least 50.
            if (boughtLevel9 == 1 && boughtLevel10 == 0 && GUI.Button(new Rect(Screen.width / 6.3f, Screen.height / 1.6f, Screen.width / 16f, Screen.height / 9.4f), LevelNotBought) && score > 49)
            {
                score = score - 50;

                PlayerPrefs.SetInt("boughtLevel10", 1);
                PlayerPrefs.SetInt("score", score);
            }
            if (boughtLevel9 == 0)
            {
                GUI.Button(new Rect(Screen.width / 6.3f, Screen.height / 1.6f, Screen.width / 16f, Screen.height / 9.4f), locked);
            }
        }


        // The whole code section is skipped once CheckCheat is 1. Since CheckCheat and Cheated are
        // only read in Awake and Main, changes to them take effect only after the scene reloads.
        if (CheckCheat == 0)
        {
            if (Cheated == 0) //IF You don't cheat yet
            {
                if (English == 1)
                {
                    // Toggles the code entry row, closing both grid panels when opening; the
                    // Spanish block below draws the same button with a Spanish label.
                    if (GUI.Button(new Rect(Screen.width / 40f, Screen.height / 1.4f, Screen.width / 7.8f, Screen.height / 9.4f), ("Cheat")))//I'm a Cheater
                    {
                        if (showCheatBox == false)
                        {
                            showGraphicsDropDown = false;
                            showGraphicsDropDown1 = false;
                            showCheatBox = true;
                        }
                        else
                            showCheatBox = false;
                    }
                }

                if (Spanish == 1)
                {
                    if (GUI.Button(new Rect(Screen.width / 40f, Screen.height / 1.4f, Screen.width / 7.8f, Screen.height / 9.4f), ("Codigo")))//I'm a Cheater
                    {
                        if (showCheatBox == false)
                        {
                            showGraphicsDropDown = false;
                            showGraphicsDropDown1 = false;
                            showCheatBox = true;
                        }
                        else
                            showCheatBox = false;
                    }
                }
                // The row draws a prompt box, the text field, a check button and a second label
                // box, all at y = height/1.35.
                if (showCheatBox == true)
                {
                    if (English == 1)
                    {
                        // Prompt to the left of the text field and a label box at the right end of
                        // the row; both are drawn whenever the row is open.
                        GUI.Box(new Rect(Screen.width / 6.5f, Screen.height / 1.35f, Screen.width / 6.5f, Screen.height / 20f), "Enter cheat:");
                        GUI.Box(new Rect(Screen.width / 1.35f, Screen.height / 1.35f, Screen.width / 5f, Screen.height / 20f), "INCORRECT CODE!");

                    }
                    if (Spanish == 1)
                    {
                        GUI.Box(new Rect(Screen.width / 6.5f, Screen.height / 1.35f, Screen.width / 6.5f, Screen.height / 20f), "Introduce codigo:");
                        GUI.Box(new Rect(Screen.width / 1.35f, Screen.height / 1.35f, Screen.width / 5f, Screen.height / 20f), "¡CODIGO INCORRECTO!");

                    }
                    // The returned string must be stored back into CheatNumber each call or the
                    // field would reset; the last argument limits input to four characters.
                    CheatNumber = GUI.TextField(new Rect(Screen.width / 3f, Screen.height / 1.35f, Screen.width / 8f, Screen.height / 20f), CheatNumber, 4);
                    

                    if (English == 1)
                    {
                        // The click acts only when the typed text equals the fixed four-character
                        // code; otherwise the click does nothing, and the button is drawn either
                        // way because GUI.Button is evaluated first.
                        if (GUI.Button(new Rect(Screen.width / 2f, Screen.height / 1.35f, Screen.width / 5f, Screen.height / 20f), ("Check")) && (CheatNumber == "8052"))
                        {
                            PlayerPrefs.SetInt("Cheated", 1);
                            // Reloading the "Shop" scene makes Awake and Main read Cheated = 1,
                            // which the Cheated branch below needs because OnGUI never re-reads
                            // that key.
                            Application.LoadLevel("Shop");
                        }


                    }

                    if (Spanish == 1)
                    {
                        // Spanish-labelled check button with the same code comparison and the same
                        // reload.
                        if (GUI.Button(new Rect(Screen.width / 2f, Screen.height / 1.35f, Screen.width / 5f, Screen.height / 20f), ("Comprobar")) && (CheatNumber == "8052"))
                        {
                            PlayerPrefs.SetInt("Cheated", 1);
                            Application.LoadLevel("Shop");
                        }


                    }
                }
            }

            // Runs on the first OnGUI call after the reload. It writes 1 to the keys "SavedLevel1"
            // to "SavedLevel40", all 26 texture keys and all ten extra-level keys, then sets
            // CheckCheat and leaves the scene. Score and the equipped index are left unchanged.
            if (Cheated == 1) //If you cheated then prove it
            {
                // The "SavedLevel" keys are the same family as "SavedLevel30", which this class
                // reads into levelReached30, so after this pass the extra-levels button is
                // available.
                PlayerPrefs.SetInt("SavedLevel1", 1);
                PlayerPrefs.SetInt("SavedLevel2", 1);
                PlayerPrefs.SetInt("SavedLevel3", 1);
                PlayerPrefs.SetInt("SavedLevel4", 1);
                PlayerPrefs.SetInt("SavedLevel5", 1);
                PlayerPrefs.SetInt("SavedLevel6", 1);
                PlayerPrefs.SetInt("SavedLevel7", 1);
                PlayerPrefs.SetInt("SavedLevel8", 1);
                PlayerPrefs.SetInt("SavedLevel9", 1);
                PlayerPrefs.SetInt("SavedLevel10", 1);

                PlayerPrefs.SetInt("SavedLevel11", 1);
                PlayerPrefs.SetInt("SavedLevel12", 1);
                PlayerPrefs.SetInt("SavedLevel13", 1);
                PlayerPrefs.SetInt("SavedLevel14", 1);
                PlayerPrefs.SetInt("SavedLevel15", 1);
                PlayerPrefs.SetInt("SavedLevel16", 1);
                PlayerPrefs.SetInt("SavedLevel17", 1);
                PlayerPrefs.SetInt("SavedLevel18", 1);
                PlayerPrefs.SetInt("SavedLevel19", 1);
                PlayerPrefs.SetInt("SavedLevel20", 1);

                PlayerPrefs.SetInt("SavedLevel21", 1);
                PlayerPrefs.SetInt("SavedLevel22", 1);
                PlayerPrefs.SetInt("SavedLevel23", 1);
                PlayerPrefs.SetInt("SavedLevel24", 1);
                PlayerPrefs.SetInt("SavedLevel25", 1);
                PlayerPrefs.SetInt("SavedLevel26", 1);
                PlayerPrefs.SetInt("SavedLevel27", 1);
                PlayerPrefs.SetInt("SavedLevel28", 1);
                PlayerPrefs.SetInt("SavedLevel29", 1);
                PlayerPrefs.SetInt("SavedLevel30", 1);

                PlayerPrefs.SetInt("SavedLevel31", 1);
                PlayerPrefs.SetInt("SavedLevel32", 1);
                PlayerPrefs.SetInt("SavedLevel33", 1);
                PlayerPrefs.SetInt("SavedLevel34", 1);
                PlayerPrefs.SetInt("SavedLevel35", 1);
                PlayerPrefs.SetInt("SavedLevel36", 1);
                PlayerPrefs.SetInt("SavedLevel37", 1);
                PlayerPrefs.SetInt("SavedLevel38", 1);
                PlayerPrefs.SetInt("SavedLevel39", 1);
                PlayerPrefs.SetInt("SavedLevel40", 1);

                // Marks every texture as owned, so the grid shows equip buttons in place of buy
                // buttons on later visits.
                PlayerPrefs.SetInt("boughtTexture1", 1);
                PlayerPrefs.SetInt("boughtTexture2", 1);
                PlayerPrefs.SetInt("boughtTexture3", 1);
                PlayerPrefs.SetInt("boughtTexture4", 1);
                PlayerPrefs.SetInt("boughtTexture5", 1);

                PlayerPrefs.SetInt("boughtTexture6", 1);
                PlayerPrefs.SetInt("boughtTexture7", 1);
                PlayerPrefs.SetInt("boughtTexture8", 1);
                PlayerPrefs.SetInt("boughtTexture9", 1);
                PlayerPrefs.SetInt("boughtTexture10", 1);

                PlayerPrefs.SetInt("boughtTexture11", 1);
                PlayerPrefs.SetInt("boughtTexture12", 1);
                PlayerPrefs.SetInt("boughtTexture13", 1);
                PlayerPrefs.SetInt("boughtTexture14", 1);
                PlayerPrefs.SetInt("boughtTexture15", 1);

                PlayerPrefs.SetInt("boughtTexture16", 1);
                PlayerPrefs.SetInt("boughtTexture17", 1);
                PlayerPrefs.SetInt("boughtTexture18", 1);
                PlayerPrefs.SetInt("boughtTexture19", 1);
                PlayerPrefs.SetInt("boughtTexture20", 1);

                PlayerPrefs.SetInt("boughtTexture21", 1);
                PlayerPrefs.SetInt("boughtTexture22", 1);
                PlayerPrefs.SetInt("boughtTexture23", 1);
                PlayerPrefs.SetInt("boughtTexture24", 1);
                PlayerPrefs.SetInt("boughtTexture25", 1);

                PlayerPrefs.SetInt("boughtTexture26", 1);

                // Marks every extra level as owned, so every slot in the extra-levels panel shows
                // its level image.
                PlayerPrefs.SetInt("boughtLevel1", 1);
                PlayerPrefs.SetInt("boughtLevel2", 1);
                PlayerPrefs.SetInt("boughtLevel3", 1);
                PlayerPrefs.SetInt("boughtLevel4", 1);
                PlayerPrefs.SetInt("boughtLevel5", 1);

                PlayerPrefs.SetInt("boughtLevel6", 1);
                PlayerPrefs.SetInt("boughtLevel7", 1);
                PlayerPrefs.SetInt("boughtLevel8", 1);
                PlayerPrefs.SetInt("boughtLevel9", 1);
                PlayerPrefs.SetInt("boughtLevel10", 1);

                // With CheckCheat at 1, the next Awake or Main read makes the check above skip the
                // whole code section, so this pass and the code button do not appear again.
                PlayerPrefs.SetInt("CheckCheat", 1);

                
                // Leaving the scene here stops this block from repeating its writes on every
                // following OnGUI call.
                Application.LoadLevel("LevelSelect");

            }


        }
    }

	/// <summary>
	/// Start calls this first, so these values load before the first OnGUI. It is the only place
	/// the language flags are read.
	/// </summary>
	public void Main () {


        Cheated = PlayerPrefs.GetInt("Cheated");
        CheckCheat = PlayerPrefs.GetInt("CheckCheat");

        // Each flag is used as 1 for on; any other value leaves that language's labelled buttons
        // undrawn.
        English = PlayerPrefs.GetInt("English");
        Spanish = PlayerPrefs.GetInt("Spanish");

        // OnGUI re-reads this key at the start of every call, so this value only matters until the
        // first OnGUI call overwrites it.
        Equiped = PlayerPrefs.GetInt("Equiped");

	}
}
