using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class MenuTests : GameTest
    {
        [Fact]
        public void ChoosingEnglishOnTheFirstLaunchSavesItAndStartsTheFilm()
        {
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
            var cameras = new Camera[7];
            for (int i = 1; i <= 6; i++)
            {
                cameras[i] = Make("Camera" + i, typeof(Camera)).GetComponent<Camera>();
                typeof(FilmCode).GetField("Camera" + i).SetValue(film, cameras[i]);
            }
            film.CreatedByEnglish = Engine.Prefab("CreatedByEnglish");
            film.Text0En = Engine.Prefab("Fase1Text1En");
            film.Text1En = Engine.Prefab("Fase1Text2En");
            film.Text2En = Engine.Prefab("Fase2Text1En");
            film.Text3En = Engine.Prefab("Fase2Text2En");
            film.Text4En = Engine.Prefab("Fase3Text1En");
            film.Text5En = Engine.Prefab("Fase3Text2En");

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

            Engine.Run(45);

            Assert.True(film.Camera1.enabled);
            Assert.Equal(0, PlayerPrefs.GetInt("FirstTime"));
            Assert.Null(Application.loadedLevelName);
        }

        [Fact]
        public void TheLevelSelectShowsItsTitleInTheChosenLanguage()
        {
            PlayerPrefs.SetInt("English", 1);
            Make("Menu", typeof(LevelSelector));
            Engine.Step();

            Assert.True(IsDrawn("MAIN MENU, SELECT A LEVEL TO PLAY"));
        }

        [Fact]
        public void EscapePausesTheLevelWithItsMenuAndResumesIt()
        {
            PlayerPrefs.SetInt("English", 1);
            var pause = Make("Camera", typeof(Camera), typeof(PauseMenu)).GetComponent<PauseMenu>();
            pause.level = "3";
            Engine.Step();
            Assert.True(IsDrawn("Level: 3"));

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
        public void ASignShowsThePlayersLanguage()
        {
            PlayerPrefs.SetInt("Spanish", 1);
            var sign = Make("Sign", typeof(Renderer), typeof(Advicers));
            Engine.Step();

            Assert.Equal("SpanishAdv", sign.GetComponent<Renderer>().material.name);
        }
    }
}
