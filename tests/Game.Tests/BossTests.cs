/*
 * Checks the final boss fight. The boss loses lives when the player touches it, and the platform
 * motor and three turrets react to the boss's saved "lives" key. Balls and falls cost the player
 * hearts from "Plives", and the player's panel draws one heart per life. Each test builds its
 * objects with Make and then calls Engine.Step once, so the scripts run a first frame before any
 * contact is simulated. Timed outcomes are checked by running the clock to just short of the
 * deadline, asserting nothing has happened yet, and then stepping once more.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BossTests : GameTest
    {
        /// <summary>
        /// Counts heart boxes in Engine.Drawn, which holds the latest frame's drawing. The boss
        /// fight starts at 5 hearts and the player's panel at 15.
        /// </summary>
        static int Hearts() => Engine.Drawn.FindAll(d => d.Kind == "Box" && d.Text == "corazon").Count;

        /// <summary>The boss on its hinged stand, and the player.</summary>
        static GameObject Boss()
        {
            // The hinge on "JefeFinal" is read after the fifth hit, when its motor's target
            // velocity must have dropped to 0.
            Make("JefeFinal", typeof(HingeJoint));
            var boss = Make("Boss", typeof(Animation), typeof(ParticleEmitter), typeof(AudioSource), typeof(BossCollision));
            boss.GetComponent<BossCollision>().plataforma = Engine.Prefab("Plataforma");
            // The boss test finds this object again by its name, "Player", so the name must not
            // change.
            Player();
            // A first frame runs before any contact, so every script has started when the first
            // hit comes.
            Engine.Step();
            return boss;
        }

        /// <summary>The player with its panel of lives, under a camera.</summary>
        static GameObject Fighter()
        {
            // WithNoLivesLeft reads Camera.main.fieldOfView, so a camera must exist.
            Make("Camera", typeof(Camera));
            var player = Make("Player", typeof(Rigidbody), typeof(Collider), typeof(Renderer), typeof(ParticleEmitter), typeof(VidaPlayer));
            // With gravity off, only the scripts move the body, so the respawn position checked in
            // the fall test stays exact.
            player.GetComponent<Rigidbody>().useGravity = false;
            Engine.Step();
            return player;
        }

        [Fact]
        public void TheBossLosesOneHeartAHitThenTheMessageThenTheCredits()
        {
            // The victory message at the end is compared against its English text.
            PlayerPrefs.SetInt("English", 1);
            var boss = Boss();
            var player = GameObject.Find("Player");
            Assert.Equal(5, Hearts());
            // Each pass takes one heart away: 5 becomes 4, then 3, 2, 1 and 0. The Run(2) after
            // each hit waits out the window in which another hit would not count.
            for (int lives = 4; lives >= 0; lives--)
            {
                Engine.Contact(player, boss);
                Engine.Step();
                Assert.Equal(lives, Hearts());
                Engine.Run(2);
            }
            // After the fifth hit the stand's motor has stopped, and the boss's particles and
            // sound are on.
            Assert.Equal(0, GameObject.Find("JefeFinal").GetComponent<HingeJoint>().motor.targetVelocity);
            Assert.True(boss.GetComponent<ParticleEmitter>().enabled && boss.GetComponent<AudioSource>().isPlaying);

            // Touching the boss again with no lives left starts the ending, and the player is
            // frozen as kinematic right away.
            Engine.Contact(player, boss);
            Assert.True(player.GetComponent<Rigidbody>().isKinematic);
            // At about 4 seconds the message is drawn but no level is loaded yet. Four seconds
            // later level 30 is saved as done and Credits loads.
            Engine.Run(4.02f);
            Assert.True(IsDrawn("Congratulations, you ahve defeated Astrick."));
            Assert.Null(Application.loadedLevelName);
            Engine.Run(4);
            Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel30"));
            Assert.Equal("Credits", Application.loadedLevelName);
        }

        [Fact]
        public void TheBossLosesAtMostOneLifeEveryTwoSeconds()
        {
            var boss = Boss();
            var player = GameObject.Find("Player");
            // The boss's lives start at 5 here. The first hit takes them to 4. After exactly
            // Run(2) a second hit is still ignored. One more Step crosses the window, and a third
            // hit takes them to 3.
            Engine.Contact(player, boss);
            Engine.Run(2);
            Engine.Contact(player, boss);
            Assert.Equal(4, PlayerPrefs.GetInt("lives"));

            Engine.Step();
            Engine.Contact(player, boss);
            Assert.Equal(3, PlayerPrefs.GetInt("lives"));
        }

        [Fact]
        public void ThePlatformSpeedsUpAsTheBossLosesLives()
        {
            var motor = Make("Suelo", typeof(HingeJoint)).GetComponent<HingeJoint>();
            Make("Platform", typeof(PlatformBossMove));
            // Pairs of boss lives and the motor speed they should give: 5→0, 4→15, 3→30, 2→40,
            // 1→50, and 0 stays at 50. A Step after each change lets the script read "lives"
            // again.
            foreach (var (lives, speed) in new[] { (5, 0), (4, 15), (3, 30), (2, 40), (1, 50), (0, 50) })
            {
                PlayerPrefs.SetInt("lives", lives);
                Engine.Step();
                Assert.Equal(speed, motor.motor.targetVelocity);
            }
        }

        [Fact]
        public void EachTurretStartsFiringAtItsOwnNumberOfBossLives()
        {
            // Each turret's public bullet field gets a prefab named "Ball" plus the turret's type
            // name. The Instantiate lines printed for each turret can then be counted apart.
            foreach (var turret in new[] { typeof(Disparador0), typeof(Disparador1), typeof(Disparador2) })
                turret.GetField("bullet").SetValue(Make(turret.Name, turret).GetComponent(turret), Engine.Prefab("Ball" + turret.Name));
            // At 5 lives no turret fires, even after a full second.
            PlayerPrefs.SetInt("lives", 5);
            Engine.Step();
            Engine.Run(1);
            Assert.Equal(0, Count("Instantiate"));

            // Counts add up over the windows. Turret 0 fires from 4 lives onward, turret 1 from 3
            // and turret 2 from 2, one shot per 2.8 second window. After three windows that gives
            // 3, 2 and 1 shots.
            foreach (var (lives, shots) in new[] { (4, "1 0 0"), (3, "2 1 0"), (2, "3 2 1") })
            {
                PlayerPrefs.SetInt("lives", lives);
                Engine.Run(2.8f);
                Assert.Equal(shots, $"{Count("BallDisparador0(Clone)")} {Count("BallDisparador1(Clone)")} {Count("BallDisparador2(Clone)")}");
            }
        }

        [Fact]
        public void ABallCostsThePlayerOneHeartAndHeBlinksMeanwhile()
        {
            var player = Fighter();
            // The ball has a body, a collider and a renderer, because the test checks it becomes
            // trigger, kinematic and hidden once it hits.
            var ball = Make("Ball", typeof(Rigidbody), typeof(Collider), typeof(Renderer), typeof(BolaDamage));
            Engine.Step();
            // One contact costs one heart (15 to 14) and hides the player at once. Within 0.22
            // seconds he is drawn again. By about 2.4 seconds "Damaged" is back to 0 and the ball
            // is gone.
            Engine.Contact(player, ball);
            Engine.Step();
            Assert.Equal(14, Hearts());
            Assert.False(player.GetComponent<Renderer>().enabled);
            Assert.False(ball.GetComponent<Renderer>().enabled);
            Assert.True(ball.GetComponent<Collider>().isTrigger && ball.GetComponent<Rigidbody>().isKinematic);

            Engine.Run(0.22f);
            Assert.True(player.GetComponent<Renderer>().enabled);
            Engine.Run(2.2f);
            Assert.Equal(0, PlayerPrefs.GetInt("Damaged"));
            Assert.Null(GameObject.Find("Ball"));
        }

        [Fact]
        public void ABallThatHitsWhileThePlayerBlinksCostsNoLife()
        {
            var player = Fighter();
            Make("Ball", typeof(Rigidbody), typeof(Collider), typeof(Renderer), typeof(BolaDamage));
            var second = Make("Second", typeof(Rigidbody), typeof(Collider), typeof(Renderer), typeof(BolaDamage));
            Engine.Step();
            // The second ball lands within the damage window after the first. "Plives" therefore
            // stays at 14 instead of falling to 13, but that ball is still destroyed.
            Engine.Contact(player, GameObject.Find("Ball"));
            Engine.Run(1);
            Engine.Contact(player, second);
            Engine.Step();

            Assert.Equal(14, PlayerPrefs.GetInt("Plives"));
            Assert.Null(GameObject.Find("Second"));
        }

        [Fact]
        public void AFallCostsALifeAndPutsThePlayerBackAtTheStart()
        {
            var player = Fighter();
            var fall = Make("Fall", typeof(FallBoss)).GetComponent<FallBoss>();
            // The fall sends the player to spawnPosition and holds him kinematic for under 0.1
            // seconds. "Damaged" is clear again within about 2.5 seconds.
            fall.spawnPosition = new Vector3(0, 10, 0);
            Engine.Step();
            Engine.Contact(player, fall.gameObject);
            Engine.Step();

            Assert.Equal(14, Hearts());
            Assert.Equal(new Vector3(0, 10, 0), player.transform.position);
            Assert.True(player.GetComponent<Rigidbody>().isKinematic);
            Engine.Run(0.1f);
            Assert.False(player.GetComponent<Rigidbody>().isKinematic);
            Engine.Run(2.4f);
            Assert.Equal(0, PlayerPrefs.GetInt("Damaged"));
        }

        [Fact]
        public void WithNoLivesLeftThePlayerIsStoppedAndLevel30Restarts()
        {
            var player = Fighter();
            // At zero lives the player turns kinematic and trigger, and the view narrows to a
            // field of view of 20. Level30 loads on the first step after 3.88 seconds.
            PlayerPrefs.SetInt("Plives", 0);
            Engine.Step();
            Assert.True(player.GetComponent<Rigidbody>().isKinematic && player.GetComponent<Collider>().isTrigger);
            Assert.Equal(20, Camera.main.fieldOfView);
            Engine.Run(3.88f);
            Assert.Null(Application.loadedLevelName);
            Engine.Step();
            Assert.Equal("Level30", Application.loadedLevelName);
        }

        [Fact]
        public void ThePlayersPanelDrawsOneHeartPerLife()
        {
            PlayerPrefs.SetInt("English", 1);
            Make("Camera", typeof(Camera));
            Make("Player", typeof(Renderer), typeof(Collider), typeof(Rigidbody), typeof(ParticleEmitter), typeof(VidaPlayer));
            Engine.Step();
            Assert.True(IsDrawn("You:"));
            Assert.Equal(15, Hearts());

            // The panel reads "Plives" every frame, so changing the key alone is enough to change
            // the heart count on the next step.
            PlayerPrefs.SetInt("Plives", 7);
            Engine.Step();
            Assert.Equal(7, Hearts());

            PlayerPrefs.SetInt("Plives", 0);
            Engine.Step();
            Assert.Equal(0, Hearts());
        }
    }
}
