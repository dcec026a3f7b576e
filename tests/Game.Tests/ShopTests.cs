/*
 * Tests drive the shop scene frame by frame by setting PlayerPrefs, building the scene, stepping
 * the engine and simulating clicks, keys and typed text. They then check saved PlayerPrefs keys,
 * drawn labels and logged level loads. PlayerPrefs is the state the tests and the scene share, and
 * the shop reads it when it is built. A click takes effect on the next Step, and its result is
 * usually drawn one Step after that.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ShopTests : GameTest
    {
        /// <summary>The shop scene, in English, after its first frame.</summary>
        static void Shop()
        {
            // Set before the scene is built, so the drawn labels match the English texts that the
            // tests click and look for.
            PlayerPrefs.SetInt("English", 1);
            Make("Shop", typeof(Shop));
            Engine.Step();
        }

        /// <summary>
        /// Builds the shop and clicks a panel button, then steps one more frame so that panel's
        /// buttons are drawn before the test clicks them.
        /// </summary>
        static void Open(string panel)
        {
            Shop();
            Click(panel);
            Engine.Step();
        }

        [Fact]
        public void BuyingASkinTakesItsPriceSavesItAndEquipsIt()
        {
            PlayerPrefs.SetInt("score", 65);
            Open("Ball textures");
            Click("Texture6NotBought");
            Engine.Step();

            // Texture 6 costs 60 here: 65 - 60 leaves 5, and that remainder is the "5" label
            // checked below.
            Assert.Equal(5, PlayerPrefs.GetInt("score"));
            Assert.Equal(1, PlayerPrefs.GetInt("boughtTexture6"));
            Assert.Equal(6, PlayerPrefs.GetInt("Equiped"));
            // The purchase is saved on the click frame, and the new button state and score are
            // drawn on the following frame.
            Engine.Step();
            Assert.True(IsDrawn("Texture6BoughtActive") && IsDrawn("5"));
        }

        [Fact]
        public void TooLittleScoreBuysNoSkin()
        {
            PlayerPrefs.SetInt("score", 199);
            Open("Ball textures");
            Click("Texture23NotBought");
            Engine.Step();

            // A score of 199 is below Texture23's price, so the score and the bought flags stay
            // untouched.
            Assert.Equal(199, PlayerPrefs.GetInt("score"));
            Assert.False(PlayerPrefs.HasKey("boughtTexture23"));
        }

        [Fact]
        public void ABoughtSkinIsEquippedWithAClick()
        {
            PlayerPrefs.SetInt("boughtTexture2", 1);
            Open("Ball textures");
            Click("Texture2BoughtNotActive");
            Engine.Step();
            Assert.Equal(2, PlayerPrefs.GetInt("Equiped"));

            Engine.Step();
            Click("Texture0NotActive");
            Engine.Step();
            Assert.Equal(0, PlayerPrefs.GetInt("Equiped"));
        }

        [Fact]
        public void EscapeOrTheBackButtonLeavesTheShop()
        {
            Shop();
            Click("Go back to main menu");
            Engine.Step();
            Shop();
            Engine.KeyDown("escape");
            Engine.Step();

            // Each exit logs one load of LevelSelect, so the button plus escape make two.
            Assert.Equal(2, Count("LoadLevel LevelSelect"));
        }

        [Fact]
        public void ExtraLevelsAreSoldInOrderFor50Each()
        {
            PlayerPrefs.SetInt("SavedLevel30", 1);
            PlayerPrefs.SetInt("score", 120);
            Open("Extra levels");
            // Only one unbought level button is shown at a time, which is how levels are sold in
            // order.
            Assert.Single(Engine.Drawn.FindAll(d => d.Text == "LevelNotBought"));

            Click("LevelNotBought");
            Engine.Step();
            Engine.Step();
            Assert.Equal(1, PlayerPrefs.GetInt("boughtLevel1"));
            Assert.True(IsDrawn("level1"));
            Click("LevelNotBought");
            Engine.Step();
            Engine.Step();
            Assert.Equal(1, PlayerPrefs.GetInt("boughtLevel2"));
            // Two levels at 50 each take 120 down to 20, which is too little for a third level.
            Assert.Equal(20, PlayerPrefs.GetInt("score"));

            Click("LevelNotBought");
            Engine.Step();
            Assert.Equal(0, PlayerPrefs.GetInt("boughtLevel3"));
        }

        [Fact]
        public void ExtraLevelsAreLockedInTheShopUntilLevel30IsDone()
        {
            Shop();
            Assert.True(IsDrawn("locked"));
            Assert.False(IsDrawn("Extra levels"));
        }

        [Fact]
        public void TheCodeUnlocksEveryLevelSkinAndExtraLevelOnce()
        {
            Open("Cheat");
            Engine.Type("8052");
            Engine.Step();
            Click("Check");
            Engine.Step();
            // A correct code reloads the shop rather than applying the unlock right away.
            Assert.Equal("Shop", Application.loadedLevelName);

            Shop();
            // The unlock runs when the shop is built again, and that build then loads LevelSelect.
            Assert.Equal("LevelSelect", Application.loadedLevelName);
            for (int i = 1; i <= 40; i++) Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel" + i));
            for (int i = 1; i <= 26; i++) Assert.Equal(1, PlayerPrefs.GetInt("boughtTexture" + i));
            for (int i = 1; i <= 10; i++) Assert.Equal(1, PlayerPrefs.GetInt("boughtLevel" + i));
            Assert.Equal(1, PlayerPrefs.GetInt("CheckCheat"));

            // Once CheckCheat is saved, the Cheat button no longer appears.
            Shop();
            Assert.False(IsDrawn("Cheat"));
        }

        [Fact]
        public void AWrongCodeUnlocksNothing()
        {
            Open("Cheat");
            Engine.Type("8053");
            Engine.Step();
            Click("Check");
            Engine.Step();

            // Null shows that no level load happened at all.
            Assert.Null(Application.loadedLevelName);
            Assert.False(PlayerPrefs.HasKey("Cheated") || PlayerPrefs.HasKey("SavedLevel1"));
        }
    }
}
