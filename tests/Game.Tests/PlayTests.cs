using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PlayTests : GameTest
    {
        static GameObject Player() => Make("Player", typeof(Rigidbody), typeof(Collider));

        int Count(string printed) => Regex.Matches(Printed.ToString(), Regex.Escape(printed)).Count;

        [Fact]
        public void AnExplosionThrowsThePlayerUpOnlyWhilePowerIsOn()
        {
            var player = Player();
            player.GetComponent<Rigidbody>().useGravity = false;
            var explosion = Make("Explosion", typeof(Collider), typeof(ParticleEmitter), typeof(Explosion));
            Engine.Step();
            Engine.Contact(player, explosion);

            Assert.Equal(535 * Engine.Delta, player.GetComponent<Rigidbody>().velocity.y, 3);
            Assert.True(explosion.GetComponent<ParticleEmitter>().enabled);
            Assert.True(explosion.GetComponent<AudioSource>().isPlaying);

            PlayerPrefs.SetInt("canPower", 0);
            Engine.Step();
            var before = player.GetComponent<Rigidbody>().velocity;
            Engine.Contact(player, explosion);
            Assert.Equal(before, player.GetComponent<Rigidbody>().velocity);
        }

        [Fact]
        public void AShooterFiresOneSecondAfterStartThenEvery2Point8Seconds()
        {
            var shooter = Make("Shooter", typeof(Disparador)).GetComponent<Disparador>();
            shooter.bullet = Engine.Prefab("Bullet");
            shooter.pos = new Vector3(1, 2, 3);
            Engine.Step();
            Engine.Run(0.98f);
            Assert.Equal(0, Count("Instantiate Bullet(Clone) at (1, 2, 3)"));
            Engine.Step();
            Assert.Equal(1, Count("Instantiate Bullet(Clone) at (1, 2, 3)"));
            Engine.Run(2.78f);
            Assert.Equal(1, Count("Instantiate Bullet(Clone)"));
            Engine.Step();
            Assert.Equal(2, Count("Instantiate Bullet(Clone)"));
        }

        [Fact]
        public void APowerRemovesItselfAfter3Point1Seconds()
        {
            Make("Power", typeof(Poder0Destroy));
            Engine.Step();
            Engine.Run(3.08f);
            Assert.NotNull(GameObject.Find("Power"));
            Engine.Step();
            Assert.Null(GameObject.Find("Power"));
        }
    }
}
