/*
 * Tests the menus, covering the language choice, the opening film and its timeline, and the title
 * screen. They also cover the level select with its unlocking, delete and exit questions, the
 * extras selector, the museum, the two pause menus, web links, Spanish texts and signs. The
 * language comes from the PlayerPrefs keys "English" and "Spanish", and Menu<T> sets English
 * before the menu's first frame. Input goes through Click, which fails the test if no drawn item
 * carries that label, or through screen points, touches and key presses. Results are read from
 * Application.loadedLevelName, PlayerPrefs, Engine.Drawn and the printed log, which Count
 * searches.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MenuTests : GameTest
    {
        /// <summary>A scene with one menu script, in English, after its first frame.</summary>
        static void Menu<T>() where T : Component
        {
            // The language is set before the menu is made, so its first frame already draws the
            // English labels that the tests click.
            PlayerPrefs.SetInt("English", 1);
            Make("Menu", typeof(T));
            Engine.Step();
        }

        [Fact]
        public void ChoosingEnglishOnTheFirstLaunchSavesItAndStartsTheFilm()
        {
            // With no "FirstTime" key, picking English saves English, leaves "Spanish" at 0, and
            // goes to the opening film.
            Make("Language", typeof(LanguageSelect));
            Engine.Step();
            Click("EnglishTex");
            Engine.Step();

            Assert.Equal(1, PlayerPrefs.GetInt("English"));
            Assert.Equal(0, PlayerPrefs.GetInt("Spanish"));
            Assert.Equal("StartFilm", Application.loadedLevelName);
        }

        [Fact]
        public void ChoosingSpanishAfterTheFilmHasBeenSeenGoesStraightToTheTitleScreen()
        {
            // Once "FirstTime" is set, the film is skipped and the choice leads to Inicio.
            PlayerPrefs.SetInt("FirstTime", 1);
            Make("Language", typeof(LanguageSelect));
            Engine.Step();
            Click("SpanishTex");
            Engine.Step();

            Assert.Equal(1, PlayerPrefs.GetInt("Spanish"));
            Assert.Equal("Inicio", Application.loadedLevelName);
        }

        [Fact]
        public void TheFilmSwitchesCamerasAndCaptionsOnItsTimelineThenOpensTheTitleScreen()
        {
            PlayerPrefs.SetInt("English", 1);
            var film = Make("Film", typeof(FilmCode)).GetComponent<FilmCode>();
            // The array has seven slots so that cameras[i] matches the field Camera i. Slot 0
            // stays empty.
            var cameras = new Camera[7];
            for (int i = 1; i <= 6; i++)
            {
                cameras[i] = Make("Camera" + i, typeof(Camera)).GetComponent<Camera>();
                // Camera1 to Camera6 are public fields, set by reflection in a loop the same way a
                // scene would fill them.
                typeof(FilmCode).GetField("Camera" + i).SetValue(film, cameras[i]);
            }
            film.CreatedByEnglish = Engine.Prefab("CreatedByEnglish");
            film.Text0En = Engine.Prefab("Fase1Text1En");
            film.Text1En = Engine.Prefab("Fase1Text2En");
            film.Text2En = Engine.Prefab("Fase2Text1En");
            film.Text3En = Engine.Prefab("Fase2Text2En");
            film.Text4En = Engine.Prefab("Fase3Text1En");
            film.Text5En = Engine.Prefab("Fase3Text2En");

            // The test walks the timeline. On the first frame Camera1 is on and the credit caption
            // is spawned. At 5 seconds Camera2 takes over. By 17.5 seconds the first caption is
            // up, and by 21.5 it has been replaced by the second. Adding 20.98 brings the total to
            // 42.48 seconds with nothing loaded yet, and the next step turns on Camera6, sets
            // "FirstTime" and loads Inicio.
            Engine.Step();
            Assert.True(cameras[1].enabled);
            Assert.False(cameras[2].enabled);
            Assert.NotNull(GameObject.Find("CreatedByEnglish(Clone)"));
            Engine.Run(5);
            Assert.False(cameras[1].enabled);
            Assert.True(cameras[2].enabled);
            Engine.Run(12.5f);
            Assert.NotNull(GameObject.Find("Fase1Text1En(Clone)"));
            Engine.Run(4);
            Assert.Null(GameObject.Find("Fase1Text1En(Clone)"));
            Assert.NotNull(GameObject.Find("Fase1Text2En(Clone)"));
            Engine.Run(20.98f);
            Assert.Null(Application.loadedLevelName);
            Engine.Step();
            Assert.True(cameras[6].enabled);
            Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
            Assert.Equal("Inicio", Application.loadedLevelName);
        }

        [Fact]
        public void TheFilmWaitsWhenNoLanguageIsSet()
        {
            var film = Make("Film", typeof(FilmCode)).GetComponent<FilmCode>();
            for (int i = 1; i <= 6; i++) typeof(FilmCode).GetField("Camera" + i).SetValue(film, Make("Camera" + i, typeof(Camera)).GetComponent<Camera>());

            // With neither language key set, 45 seconds is longer than the whole 42.5 second
            // timeline, yet Camera1 stays on and nothing is saved or loaded.
            Engine.Run(45);

            Assert.True(film.Camera1.enabled);
            Assert.Equal(0, PlayerPrefs.GetInt("FirstTime"));
            Assert.Null(Application.loadedLevelName);
        }

        [Fact]
        public void TheTitleScreenOpensTheLevelSelectOnAClickOrATouch()
        {
            Make("Camera", typeof(Camera));
            // The title's collider sits 5 units in front of the camera, and the click at (640,
            // 360) is expected to land on it.
            Make("Title", typeof(Collider), typeof(TapScreen)).transform.position = new Vector3(0, 0, 5);
            Engine.Step();
            Engine.Click(640, 360);
            Engine.Step();
            Assert.Equal("LevelSelect", Application.loadedLevelName);

            // A second title without a collider is added. After the earlier click and this touch,
            // the log must hold exactly two loads of LevelSelect.
            Make("Title", typeof(TapScreen));
            Engine.Step();
            Engine.Touch(100, 100);
            Engine.Step();
            Assert.Equal(2, Count("LoadLevel LevelSelect"));
        }

        [Fact]
        public void TheLevelSelectShowsItsTitleAndOpensTheFirstLevelAndEachPlaceItNames()
        {
            Menu<LevelSelector>();
            Assert.True(IsDrawn("MAIN MENU, SELECT A LEVEL TO PLAY"));

            // A fresh menu is made for each label, and loadedLevelName is checked after each
            // click. Each pair is a label and the level it should load.
            foreach (var (label, level) in new[] { ("icon0", "Level1"), ("iconM", "Museo"), ("Movie", "StartFilm"),
                ("Credits", "Credits"), ("Shop", "Shop"), ("Change language", "SelectorDeIdioma") })
            {
                Menu<LevelSelector>();
                Click(label);
                Engine.Step();
                Assert.Equal(level, Application.loadedLevelName);
            }
            // The "iconW" button opens a web address instead of a level, which shows up as one
            // OpenURL line in the log.
            Menu<LevelSelector>();
            Click("iconW");
            Engine.Step();
            Assert.Equal(1, Count("OpenURL http://www.gamesite.example"));
        }

        [Fact]
        public void ALevelOpensOnlyOnceTheLevelBeforeItIsSaved()
        {
            Menu<LevelSelector>();
            // With nothing saved, icon1, iconFB and the extras entry are not drawn. A click just
            // inside the first lock's rectangle loads nothing.
            Assert.False(IsDrawn("icon1") || IsDrawn("iconFB") || IsDrawn("Extra levels"));
            var firstLock = Engine.Drawn.Find(d => d.Text == "iconL").Rect;
            Engine.Click(firstLock.x + 1, firstLock.y + 1);
            Engine.Step();
            Assert.Null(Application.loadedLevelName);

            // With levels 1, 29 and 30 saved, icon1 opens Level2, iconFB opens Level30, and the
            // extras entry opens Extras.
            PlayerPrefs.SetInt("SavedLevel1", 1);
            PlayerPrefs.SetInt("SavedLevel29", 1);
            PlayerPrefs.SetInt("SavedLevel30", 1);
            foreach (var (label, level) in new[] { ("icon1", "Level2"), ("iconFB", "Level30"), ("Extra levels", "Extras") })
            {
                Menu<LevelSelector>();
                Click(label);
                Engine.Step();
                Assert.Equal(level, Application.loadedLevelName);
            }
        }

        [Fact]
        public void DeletingTheSaveDataAsksFirstThenYesDeletesEveryKey()
        {
            PlayerPrefs.SetInt("SavedLevel1", 1);
            Menu<LevelSelector>();
            Click("Delete data");
            // The confirmation question is only expected after two frames, and the save key must
            // survive until Yes is clicked.
            Engine.Step();
            Engine.Step();
            Assert.True(IsDrawn("ARE YOU SURE YOU WANT TO DELETE ALL SAVE DATA?"));
            Assert.True(PlayerPrefs.HasKey("SavedLevel1"));

            Click("Yes");
            Engine.Step();
            // Yes removes every key, including the "English" key that Menu set, and then returns
            // to the language selector.
            Assert.Empty(Engine.Prefs);
            Assert.Equal("SelectorDeIdioma", Application.loadedLevelName);
        }

        [Fact]
        public void NoOrEscapeKeepsTheSaveData()
        {
            PlayerPrefs.SetInt("SavedLevel1", 1);
            Menu<LevelSelector>();
            Click("Delete data");
            Engine.Step();
            Engine.Step();
            // Both No and Escape during the delete question lead back to the main menu. The save
            // key is kept and the game does not quit.
            Click("No");
            Engine.Step();
            Assert.True(IsDrawn("MAIN MENU, SELECT A LEVEL TO PLAY"));

            Click("Delete data");
            Engine.Step();
            Engine.Step();
            Engine.KeyDown("escape");
            Engine.Step();
            Engine.Step();
            Assert.True(IsDrawn("MAIN MENU, SELECT A LEVEL TO PLAY"));
            Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel1"));
            Assert.False(Engine.Quitted);
        }

        [Fact]
        public void ExitingAsksFirstThenNoGoesBackAndYesQuits()
        {
            Menu<LevelSelector>();
            Click("Exit game");
            Engine.Step();
            Engine.Step();
            Assert.True(IsDrawn("ARE YOU SURE YOU WANT TO EXIT THE GAME?"));
            Click("No");
            Engine.Step();
            Assert.True(IsDrawn("MAIN MENU, SELECT A LEVEL TO PLAY"));
            Assert.False(Engine.Quitted);

            Click("Exit game");
            Engine.Step();
            Engine.Step();
            Click("Yes");
            Engine.Step();
            Assert.True(Engine.Quitted);

            // Escape asks too, and Escape again quits.
            Engine.Reset();
            Menu<LevelSelector>();
            // From the main menu, Escape opens the exit question in place of the menu title. A
            // second Escape quits the game.
            Engine.KeyDown("escape");
            Engine.Step();
            Assert.True(IsDrawn("ARE YOU SURE YOU WANT TO EXIT THE GAME?"));
            Assert.False(IsDrawn("MAIN MENU, SELECT A LEVEL TO PLAY"));
            Assert.False(Engine.Quitted);
            Engine.KeyDown("escape");
            Engine.Step();
            Assert.True(Engine.Quitted);
        }

        [Fact]
        public void TheFirstBoughtExtraLevelOpensAndTheMenuLeadsBack()
        {
            // Only the first extra level needs just its purchase to open, and it loads Level31.
            PlayerPrefs.SetInt("boughtLevel1", 1);
            Menu<LevelSelectorExtras>();
            Assert.True(IsDrawn("EXTRA LEVELS, SELECT A LEVEL TO PLAY"));
            Click("icon1");
            Engine.Step();
            Assert.Equal("Level31", Application.loadedLevelName);

            // The back button and Escape each log a load of LevelSelect, which makes two in all.
            Menu<LevelSelectorExtras>();
            Click("Go back to main menu");
            Engine.Step();
            Menu<LevelSelectorExtras>();
            Engine.KeyDown("escape");
            Engine.Step();
            Assert.Equal(2, Count("LoadLevel LevelSelect"));
        }

        [Fact]
        public void ALaterExtraLevelNeedsItsPurchaseAndTheLevelBeforeIt()
        {
            // Bought but without level 31 saved, the second extra stays locked, and clicking
            // inside the first lock loads nothing.
            PlayerPrefs.SetInt("boughtLevel2", 1);
            Menu<LevelSelectorExtras>();
            Assert.False(IsDrawn("icon2"));
            var firstLock = Engine.Drawn.Find(d => d.Text == "iconL").Rect;
            Engine.Click(firstLock.x + 1, firstLock.y + 1);
            Engine.Step();
            Assert.Null(Application.loadedLevelName);

            // The keys are changed on the same menu and read again on the next step. Level 31
            // saved but not bought still hides icon2, and only both together open Level32.
            PlayerPrefs.SetInt("boughtLevel2", 0);
            PlayerPrefs.SetInt("SavedLevel31", 1);
            Engine.Step();
            Assert.False(IsDrawn("icon2"));

            PlayerPrefs.SetInt("boughtLevel2", 1);
            Engine.Step();
            Click("icon2");
            Engine.Step();
            Assert.Equal("Level32", Application.loadedLevelName);
        }

        [Fact]
        public void TheMuseumShowsEachDiscoveredExhibitAndAPlaceholderForTheRest()
        {
            PlayerPrefs.SetInt("SavedLevel1", 1);
            var museum = Make("Museum", typeof(MuseumDiscovers)).GetComponent<MuseumDiscovers>();
            // Every GameObject field of the museum gets a prefab named after the field, so what
            // gets spawned can be recognised by name in the log.
            foreach (var field in typeof(MuseumDiscovers).GetFields())
                if (field.FieldType == typeof(GameObject)) field.SetValue(museum, Engine.Prefab(field.Name));
            Engine.Step();

            // With level 1 saved, these six exhibits are spawned, and Canon appears at the listed
            // position. Seven placeholders fill the remaining slots, one of them at (25, 7.4,
            // 3.5), and Cup is not shown.
            foreach (var exhibit in new[] { "Suelo", "SueloTrampa", "SueloGravedad0", "Caja", "Goma", "Canon" })
                Assert.NotNull(GameObject.Find(exhibit + "(Clone)"));
            Assert.Equal(1, Count("Instantiate Canon(Clone) at (40, 7.2, 3.5)"));
            Assert.Equal(1, Count("Instantiate unknowObj(Clone) at (25, 7.4, 3.5)"));
            Assert.Equal(7, Count("Instantiate unknowObj(Clone)"));
            Assert.Null(GameObject.Find("Cup(Clone)"));

            var exit = Make("Exit", typeof(ExitMuseum));
            exit.GetComponent<ExitMuseum>().changinglevel = "LevelSelect";
            // The exit loads its changinglevel as soon as the player touches it, with no step in
            // between.
            Engine.Contact(Player(), exit);
            Assert.Equal("LevelSelect", Application.loadedLevelName);
        }

        [Fact]
        public void EscapePausesTheLevelWithItsMenuAndResumesIt()
        {
            PlayerPrefs.SetInt("English", 1);
            var pause = Make("Camera", typeof(Camera), typeof(PauseMenu)).GetComponent<PauseMenu>();
            // The level label is drawn from this field, giving "Level: 3".
            pause.level = "3";
            Engine.Step();
            Assert.True(IsDrawn("Level: 3"));

            // The first Escape sets timeScale to 0 and draws the paused menu with its buttons. A
            // second Escape sets it back to 1 and removes the menu.
            Engine.KeyDown("escape");
            Engine.Step();
            Assert.Equal(0, Time.timeScale);
            Assert.True(IsDrawn("GAME PAUSED, PRESS BACK KEY TO CONTINUE"));
            Assert.True(IsDrawn("MAIN MENU") && IsDrawn("GRAPHICS QUALITY") && IsDrawn("EXIT GAME") && IsDrawn("VibrateOff"));

            Engine.KeyDown("escape");
            Engine.Step();
            Assert.Equal(1, Time.timeScale);
            Assert.False(IsDrawn("GAME PAUSED, PRESS BACK KEY TO CONTINUE"));
        }

        [Fact]
        public void TheZoomButtonsSetTheFieldOfView()
        {
            var camera = Make("Camera", typeof(Camera), typeof(PauseMenu)).GetComponent<Camera>();
            Engine.Step();
            // ZoomIn sets the field of view to 38 and ZoomOut to 60. These are fixed values, not
            // steps up or down.
            Click("ZoomIn");
            Engine.Step();
            Assert.Equal(38, camera.fieldOfView);
            Click("ZoomOut");
            Engine.Step();
            Assert.Equal(60, camera.fieldOfView);
        }

        [Fact]
        public void ThePausedMenuSetsTheGraphicsQualityAndTheVibration()
        {
            Menu<PauseMenu>();
            Engine.KeyDown("escape");
            Engine.Step();
            // The quality submenu is opened first, and its PRETTY choice sets Beautiful.
            Click("GRAPHICS QUALITY");
            Engine.Step();
            Click("PRETTY");
            Engine.Step();
            Assert.Equal(QualityLevel.Beautiful, QualitySettings.currentLevel);

            // VibrateOff stores 1 in "VibrateUtility", and the next frame draws the button as
            // VibrateOn.
            Click("VibrateOff");
            Engine.Step();
            Assert.Equal(1, PlayerPrefs.GetInt("VibrateUtility"));
            Engine.Step();
            Assert.True(IsDrawn("VibrateOn"));
        }

        [Fact]
        public void WithNoLivesLeftThePauseMenuDrawsNothingAndEscapeDoesNotPause()
        {
            Menu<PauseMenu>();
            // At zero player lives this pause menu draws nothing and ignores Escape, so timeScale
            // stays at 1.
            PlayerPrefs.SetInt("Plives", 0);
            Engine.Step();
            Engine.KeyDown("escape");
            Engine.Step();

            Assert.Equal(1, Time.timeScale);
            Assert.Empty(Engine.Drawn);
        }

        [Fact]
        public void ThePauseMenuWithoutLivesPausesAnywayAndLeadsToTheMainMenu()
        {
            PlayerPrefs.SetInt("Spanish", 1);
            // Unlike PauseMenu, this one still pauses at zero lives. It shows its Spanish texts,
            // and MENU PRINCIPAL sets timeScale back to 1 and loads mainMenuSceneName.
            PlayerPrefs.SetInt("Plives", 0);
            var pause = Make("Camera", typeof(PauseMenuDuales)).GetComponent<PauseMenuDuales>();
            pause.level = "2";
            pause.mainMenuSceneName = "LevelSelect";
            Engine.Step();
            Engine.KeyDown("escape");
            Engine.Step();
            Assert.Equal(0, Time.timeScale);
            Assert.True(IsDrawn("Nivel: 2") && IsDrawn("JUEGO EN PAUSA, PULSA LA TECLA VOVLER PARA CONTINUAR"));

            Click("MENU PRINCIPAL");
            Engine.Step();
            Assert.Equal(1, Time.timeScale);
            Assert.Equal("LevelSelect", Application.loadedLevelName);
        }

        [Fact]
        public void TheWebLinkOpensItsAddressOnAClickOrATouch()
        {
            Make("Camera", typeof(Camera), typeof(CameraTouch));
            var link = Make("Link", typeof(Collider), typeof(WebPageShow));
            link.transform.position = new Vector3(0, 0, 5);
            link.GetComponent<WebPageShow>().websitetoload = "http://site.test";
            Engine.Step();
            // The click and the touch hit the same collider, 5 units in front of the camera. Each
            // one opens websitetoload, which makes two OpenURL lines.
            Engine.Click(640, 360);
            Engine.Step();
            Engine.Touch(640, 360);
            Engine.Step();

            Assert.Equal(2, Count("OpenURL http://site.test"));
        }

        [Fact]
        public void EachMenuShowsItsSpanishTextWithSpanishSet()
        {
            PlayerPrefs.SetInt("Spanish", 1);
            // Each menu is paired with Spanish texts it must draw.
            foreach (var (menu, texts) in new[] {
                (typeof(LevelSelector), new[] { "MENU PRINCIPAL, SELECCIONA UN NIVEL PARA JUGAR", "Tienda", "Borrar datos", "Salir del juego" }),
                (typeof(LevelSelectorExtras), new[] { "NIVELES EXTRA, SELECCIONA UN NIVEL PARA JUGAR", "Volver al menu principal" }),
                (typeof(Shop), new[] { "Texturas pelota", "Codigo", "Volver al menu principal" }) })
            {
                var made = Make(menu.Name, menu);
                Engine.Step();
                foreach (var text in texts) Assert.True(IsDrawn(text), text);
                // None of the English labels may be drawn while Spanish is set.
                Assert.DoesNotContain(Engine.Drawn, d => d.Text == "Shop" || d.Text == "Cheat" || d.Text.StartsWith("MAIN MENU"));
                // The menu is destroyed and a frame is stepped, so the next menu's texts are
                // checked on their own.
                Object.Destroy(made);
                Engine.Step();
            }
        }

        [Fact]
        public void ASignShowsThePlayersLanguage()
        {
            PlayerPrefs.SetInt("Spanish", 1);
            var sign = Make("Sign", typeof(Renderer), typeof(Advicers));
            Engine.Step();

            // The sign's material is chosen by language, and with Spanish set it is the one named
            // SpanishAdv.
            Assert.Equal("SpanishAdv", sign.GetComponent<Renderer>().material.name);
        }
    }
}
