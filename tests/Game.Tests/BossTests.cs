using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BossTests : GameTest
    {
        static int Hearts() => Engine.Drawn.FindAll(d => d.Kind == "Box" && d.Text == "corazon").Count;

        [Fact]
        public void ThePlayersPanelDrawsOneHeartPerLife()
        {
            Make("Camera", typeof(Camera));
            Make("Player", typeof(Renderer), typeof(Collider), typeof(Rigidbody), typeof(ParticleEmitter), typeof(VidaPlayer));
            Engine.Step();
            Assert.Equal(15, Hearts());

            PlayerPrefs.SetInt("Plives", 7);
            Engine.Step();
            Assert.Equal(7, Hearts());

            PlayerPrefs.SetInt("Plives", 0);
            Engine.Step();
            Assert.Equal(0, Hearts());
        }
    }
}
