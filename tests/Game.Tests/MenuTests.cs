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
    }
}
