/*
 * Tests the gameplay scripts, covering ball movement, vibration, breakable and trap platforms,
 * coins, goals, death and respawn, the sea, floors, boosters, gravity switches, the size gate,
 * levers, moving balls and monsters, the extras boss, shooters and powers. Body turns gravity off,
 * so the velocities checked come only from the scripts. The scripts share state through
 * PlayerPrefs keys such as "score", "little", "canPower" and "VibrateUtility", and through
 * Physics.gravity. Effects are seen through the printed log of Instantiate, Vibrate and LoadLevel
 * lines. Timed effects are checked by running the clock to just before the deadline, asserting the
 * effect has not happened, and then stepping once more.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PlayTests : GameTest
    {
        /// <summary>An object with a body that gravity leaves alone, so that only the scripts move it.</summary>
        static GameObject Body(string name, params System.Type[] components)
        {
            // The component list may already hold a Rigidbody. That one is reused, and only if
            // there is none is a body added. Either way, gravity ends up off.
            var made = Make(name, components);
            (made.GetComponent<Rigidbody>() ?? made.AddComponent<Rigidbody>()).useGravity = false;
            return made;
        }

        [Fact]
        public void HeldArrowKeysPushTheBall()
        {
            var ball = Body("Player", typeof(MovementPC)).GetComponent<Rigidbody>();
            // Up and right are held for one step, then only right for a second step. Each held
            // step adds 0.1 on its axis, so x gets 0.2 from two steps and z gets 0.1 from one.
            Engine.SetKey("up", true);
            Engine.SetKey("right", true);
            Engine.Step();
            Engine.SetKey("up", false);
            Engine.Step();

            // Vectors are compared as text, so tiny float differences in the sums do not fail the
            // test.
            Assert.Equal(new Vector3(0.2f, 0, 0.1f).ToString(), ball.velocity.ToString());
        }

        [Fact]
        public void BouncyThingsVibrateOnlyWhileVibrationIsOn()
        {
            var player = Body("Player", typeof(MovementPC));
            PlayerPrefs.SetInt("VibrateUtility", 1);
            Engine.Step();
            // With vibration on, Goma, Colchoneta and ColchonetaMove each vibrate once and Suelo
            // does not, which gives 3.
            foreach (var name in new[] { "Goma", "Colchoneta", "ColchonetaMove", "Suelo" }) Engine.Contact(player, Make(name));
            Assert.Equal(3, Count("Vibrate"));

            // A Step after turning vibration off lets the script read the key again. A new Goma
            // contact then adds no Vibrate line.
            PlayerPrefs.SetInt("VibrateUtility", 0);
            Engine.Step();
            Engine.Contact(player, Make("Goma"));
            Assert.Equal(3, Count("Vibrate"));
        }

        [Fact]
        public void ATouchedBreakablePlatformBreaksAndIsGone5Point9SecondsLater()
        {
            Make("Camera", typeof(Camera), typeof(CameraTouch));
            var floor = Make("Floor", typeof(Collider), typeof(Renderer), typeof(ParticleEmitter), typeof(PlataformaDestruible));
            floor.transform.position = new Vector3(0, 0, 5);
            Engine.Step();
            // A touch at (640, 360) lands on the floor 5 units in front of the camera. The floor
            // becomes a trigger, starts its particles and hides, and it is destroyed on the step
            // after 5.88 more seconds.
            Engine.Touch(640, 360);
            Engine.Step();
            Assert.True(floor.GetComponent<Collider>().isTrigger && floor.GetComponent<ParticleEmitter>().enabled);
            Assert.False(floor.GetComponent<Renderer>().enabled);

            Engine.Run(5.88f);
            Assert.NotNull(GameObject.Find("Floor"));
            Engine.Step();
            Assert.Null(GameObject.Find("Floor"));
        }

        /// <summary>A player with a score of 4 and the given coin counter picks up a coin.</summary>
        static GameObject PickUpACoin(System.Type counter)
        {
            // The score starts at 4, so a single pickup shows up as 5.
            PlayerPrefs.SetInt("score", 4);
            var player = Make("Player", typeof(Collider), counter);
            var coin = Make("Coin", typeof(Collider), typeof(AudioSource), typeof(ParticleEmitter));
            // The coin is a trigger, as a pickup in a level would be.
            coin.GetComponent<Collider>().isTrigger = true;
            Engine.Step();
            Engine.Contact(player, coin);
            return coin;
        }

        [Fact]
        public void ACoinAddsOneToTheSavedScoreAndGoes0Point3SecondsLater()
        {
            var coin = PickUpACoin(typeof(CoinsCode));
            Assert.Equal(5, PlayerPrefs.GetInt("score"));
            Assert.True(coin.GetComponent<AudioSource>().isPlaying && coin.GetComponent<ParticleEmitter>().enabled);

            // At 0.3 seconds the coin still exists and the new score "5" is drawn. The next step
            // removes the coin.
            Engine.Run(0.3f);
            Assert.NotNull(GameObject.Find("Coin"));
            Assert.True(IsDrawn("5"));
            Engine.Step();
            Assert.Null(GameObject.Find("Coin"));
        }

        [Fact]
        public void ACoinInATownAddsToTheSavedScoreToo()
        {
            PickUpACoin(typeof(CoinCodeCompain));
            // The town counter also raises the saved "score" from 4 to 5, and its coin is gone
            // within 0.32 seconds.
            Engine.Run(0.32f);

            Assert.Equal(5, PlayerPrefs.GetInt("score"));
            Assert.Null(GameObject.Find("Coin"));
        }

        [Fact]
        public void ReachingTheGoalSavesTheLevelAsksForAnAdAndLoadsTheNext()
        {
            var goal = Make("Goal", typeof(ChangeLevel)).GetComponent<ChangeLevel>();
            goal.savedLevel = "3";
            goal.changinglevel = "Level4";
            Engine.Step();
            // A contact from something not named Player does nothing, so no level loads.
            Engine.Contact(Make("Ball"), goal.gameObject);
            Assert.Null(Application.loadedLevelName);
            // The player's contact does three things at once. It saves "SavedLevel" plus the
            // savedLevel text, logs one ad request, and loads changinglevel.
            Engine.Contact(Player(), goal.gameObject);

            Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel3"));
            Assert.Equal(1, Count("no ad is shown"));
            Assert.Equal("Level4", Application.loadedLevelName);
        }

        [Fact]
        public void TheBossOnTheEndPadEndsTheLevelAfter8Seconds()
        {
            var pad = Make("Pad", typeof(ParticleEmitter), typeof(AudioSource), typeof(CollisonBossEnd));
            pad.GetComponent<CollisonBossEnd>().savedLevel = "40";
            var boss = Make("Boss");
            Engine.Step();
            Engine.Contact(boss, pad);
            Assert.True(pad.GetComponent<ParticleEmitter>().enabled && pad.GetComponent<AudioSource>().isPlaying);
            Engine.Run(4);
            // A second contact at 4 seconds neither restarts the 8 second wait nor adds a second
            // load. The level is saved and Credits loads on the step after 8 seconds from the
            // first contact.
            Engine.Contact(boss, pad);
            Engine.Run(4);
            Assert.Null(Application.loadedLevelName);

            Engine.Step();
            Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel40"));
            Assert.Equal(1, Count("LoadLevel Credits"));
        }

        [Fact]
        public void TouchingDeathSendsThePlayerBackToTheLevelsStart()
        {
            // The start object clears "little" in its first frame, and the assertion after the
            // first step checks that.
            PlayerPrefs.SetInt("little", 1);
            var start = Make("Start", typeof(Normalize));
            start.GetComponent<Normalize>().StartspawnPosition = new Vector3(1, 2, 3);
            var player = Player();
            var spikes = Make("Spikes", typeof(Die));
            Engine.Step();
            Assert.Equal(0, PlayerPrefs.GetInt("little"));

            // Death moves the player to the start's StartspawnPosition and holds the body
            // kinematic for less than 0.22 seconds.
            Engine.Contact(player, spikes);
            Assert.Equal(new Vector3(1, 2, 3), player.transform.position);
            Assert.True(player.GetComponent<Rigidbody>().isKinematic);
            Engine.Run(0.22f);
            Assert.False(player.GetComponent<Rigidbody>().isKinematic);

            // Touching the start resets gravity to point down, (0, -10, 0), even after it was
            // turned upward.
            Physics.gravity = new Vector3(0, 10, 0);
            Engine.Contact(player, start);
            Assert.Equal(new Vector3(0, -10, 0), Physics.gravity);
        }

        [Fact]
        public void ASmallPlayerRespawnsGrownBack()
        {
            Make("Start", typeof(Normalize));
            var player = Player();
            var pit = Make("Pit", typeof(DieExtras));
            Engine.Step();
            // The player is made small after the first frame, so the start object's own reset does
            // not undo it.
            PlayerPrefs.SetInt("little", 1);
            player.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
            // The pit restores full scale and clears "little". A second fall after 0.22 seconds,
            // with the player already full size, leaves the scale at 1.
            Engine.Contact(player, pit);
            Assert.Equal(new Vector3(1, 1, 1).ToString(), player.transform.localScale.ToString());
            Assert.Equal(0, PlayerPrefs.GetInt("little"));

            Engine.Run(0.22f);
            Engine.Contact(player, pit);
            Assert.Equal(new Vector3(1, 1, 1).ToString(), player.transform.localScale.ToString());
        }

        [Fact]
        public void AnElectricBallRespawnsThePlayerThenGoesAndTheBossLevelRestarts()
        {
            var start = Make("Start", typeof(Normalize));
            start.GetComponent<Normalize>().StartspawnPosition = new Vector3(0, 5, 0);
            var player = Player();
            var ball = Make("Ball", typeof(BolaElectricaColision));
            var fall = Make("Fall", typeof(DieBoss));
            fall.GetComponent<DieBoss>().deadLevel = "Level30";
            Engine.Step();
            // The electric ball sends the player to the start position. Within 0.24 seconds the
            // ball is destroyed and the body is dynamic again.
            Engine.Contact(player, ball);
            Assert.Equal(new Vector3(0, 5, 0), player.transform.position);
            Engine.Run(0.24f);
            Assert.Null(GameObject.Find("Ball"));
            Assert.False(player.GetComponent<Rigidbody>().isKinematic);

            // The boss fall loads deadLevel on contact, with no delay.
            Engine.Contact(player, fall);
            Assert.Equal("Level30", Application.loadedLevelName);
        }

        [Fact]
        public void ThingsThatFallIntoTheSeaAreMovedOrRemoved()
        {
            var sea = Make("Terreno");
            var box = Body("Box", typeof(OtherSpawn));
            box.GetComponent<OtherSpawn>().spawnPosition1 = new Vector3(4, 4, 4);
            var monster = Body("Monster1");
            var spawner = Make("Spawner", typeof(CreateOtherMob));
            spawner.GetComponent<CreateOtherMob>().destination = new Vector3(7, 7, 7);
            var rock = Make("Rock", typeof(DestroyInMar));
            var boss = Make("Boss", typeof(DestroyBoss1));
            Engine.Step();
            // Five contacts are checked together after 0.34 seconds. The box is put back at
            // spawnPosition1 as a dynamic body, and the monster is moved to the spawner's
            // destination. The rock and the boss are removed by the sea, while Terreno2 is left in
            // place.
            Engine.Contact(box, sea);
            Engine.Contact(monster, spawner);
            Engine.Contact(rock, sea);
            Engine.Contact(boss, sea);
            Engine.Contact(boss, Make("Terreno2"));
            Engine.Run(0.34f);

            Assert.Equal(new Vector3(4, 4, 4), box.transform.position);
            Assert.False(box.GetComponent<Rigidbody>().isKinematic);
            Assert.Equal(new Vector3(7, 7, 7), monster.transform.position);
            Assert.Null(GameObject.Find("Rock"));
            Assert.Null(GameObject.Find("Boss"));
            Assert.NotNull(GameObject.Find("Terreno2"));
        }

        [Fact]
        public void TrapsVanishAndComeBackOnTheirTimings()
        {
            var trap = Make("Trap", typeof(Collider), typeof(Renderer), typeof(PlataformaTrampa));
            var crystal = Make("Crystal", typeof(Collider), typeof(Renderer), typeof(ParticleEmitter), typeof(CristalRoto));
            var player = Player();
            Engine.Step();
            // The trap becomes passable as soon as the player touches it. The crystal stays solid
            // but plays its sound.
            Engine.Contact(player, trap);
            Engine.Contact(player, crystal);
            Assert.True(trap.GetComponent<Collider>().isTrigger);
            Assert.False(crystal.GetComponent<Collider>().isTrigger);
            Assert.True(crystal.GetComponent<AudioSource>().isPlaying);

            // After 1.02 seconds the crystal is passable and hidden, with its particles off. At
            // 5.02 seconds the trap is solid and visible again, while the crystal is still
            // passable. At 6.02 seconds the crystal is back.
            Engine.Run(1.02f);
            Assert.True(crystal.GetComponent<Collider>().isTrigger);
            Assert.False(crystal.GetComponent<Renderer>().enabled || crystal.GetComponent<ParticleEmitter>().enabled);
            Engine.Run(4);
            Assert.False(trap.GetComponent<Collider>().isTrigger);
            Assert.True(trap.GetComponent<Renderer>().enabled);
            Assert.True(crystal.GetComponent<Collider>().isTrigger);
            Engine.Run(1);
            Assert.False(crystal.GetComponent<Collider>().isTrigger);
            Assert.True(crystal.GetComponent<Renderer>().enabled);
        }

        [Fact]
        public void FloorsAreReplacedOrRemovedByWhatTouchesThem()
        {
            var floor = Make("Floor", typeof(SueloG0)).GetComponent<SueloG0>();
            floor.otherPlatform = Engine.Prefab("Platform");
            floor.location = new Vector3(0, 3, 0);
            var trap = Make("PowerTrap", typeof(TrampaPoder));
            var player = Player();
            Engine.Step();
            // Neither the floor nor the power trap reacts to the player, even after 10 seconds.
            Engine.Contact(player, floor.gameObject);
            Engine.Contact(player, trap);
            Engine.Run(10);
            Assert.NotNull(GameObject.Find("Floor"));
            Assert.NotNull(GameObject.Find("PowerTrap"));

            // Only "Companion4(Clone)" sets off the trap. On the next step the floor is replaced
            // by otherPlatform at location, and the trap is gone too.
            Engine.Contact(Make("Companion4(Clone)"), trap);
            Engine.Step();
            Assert.Null(GameObject.Find("Floor"));
            Assert.Equal(1, Count("Instantiate Platform(Clone) at (0, 3, 0)"));
            Assert.Null(GameObject.Find("PowerTrap"));
        }

        [Fact]
        public void BoostersPushOrMoveThePlayer()
        {
            var player = Body("Player", typeof(Collider));
            var turbo = Make("Turbo", typeof(Turbo)).GetComponent<Turbo>();
            turbo.zSpeed = 100;
            var sideways = Make("Blast", typeof(ParticleEmitter), typeof(ExplosionEspecial));
            var teleport = Make("Teleport", typeof(ParticleEmitter), typeof(Teleport));
            teleport.GetComponent<Teleport>().destination = new Vector3(9, 0, 9);
            Engine.Step();
            // The turbo, with zSpeed 100, and the sideways blast together leave a velocity of (14,
            // 0, 2).
            Engine.Contact(player, turbo.gameObject);
            Engine.Contact(player, sideways);
            Assert.Equal(new Vector3(14, 0, 2).ToString(), player.GetComponent<Rigidbody>().velocity.ToString());

            // The teleport freezes the player and plays a sound. It moves him only on the step
            // after 2.08 seconds, then makes the body dynamic, stops the particles and zeroes the
            // velocity. He is still there one step later.
            Engine.Contact(player, teleport);
            Assert.True(player.GetComponent<Rigidbody>().isKinematic && teleport.GetComponent<AudioSource>().isPlaying);
            Engine.Run(2.08f);
            Assert.NotEqual(new Vector3(9, 0, 9), player.transform.position);
            Engine.Step();
            Assert.Equal(new Vector3(9, 0, 9), player.transform.position);
            Assert.False(player.GetComponent<Rigidbody>().isKinematic || teleport.GetComponent<ParticleEmitter>().enabled);
            Assert.Equal(new Vector3(0, 0, 0), player.GetComponent<Rigidbody>().velocity);
            Engine.Step();
            Assert.Equal(new Vector3(9, 0, 9), player.transform.position);
        }

        [Fact]
        public void GravitySwitchesTurnTheWorldsGravityAndHideFor2Seconds()
        {
            var up = Make("Up", typeof(Collider), typeof(Renderer), typeof(ChangeGravityDirectionUp));
            var right = Make("Right", typeof(Collider), typeof(Renderer), typeof(ChangeCravityDirectionRight));
            var down = Make("Down", typeof(Collider), typeof(Renderer), typeof(ChangeGravityDirectionDown));
            var player = Player();
            Engine.Step();
            // Each switch sets world gravity outright to 10 along its direction, up, right or
            // down. The switch becomes passable at once and is solid and visible again by 2.02
            // seconds.
            Engine.Contact(player, up);
            Assert.Equal(new Vector3(0, 10, 0), Physics.gravity);
            Assert.True(up.GetComponent<Collider>().isTrigger);
            Engine.Contact(player, right);
            Assert.Equal(new Vector3(10, 0, 0), Physics.gravity);
            Engine.Contact(player, down);
            Assert.Equal(new Vector3(0, -10, 0), Physics.gravity);

            Engine.Run(2.02f);
            Assert.False(up.GetComponent<Collider>().isTrigger);
            Assert.True(up.GetComponent<Renderer>().enabled);
        }

        [Fact]
        public void TheSizeGateShrinksAndGrowsThePlayerAndSmallOnlyWallsFollow()
        {
            var player = Player();
            var gate = Make("Gate", typeof(Collider), typeof(ParticleEmitter), typeof(ChangeSize));
            gate.GetComponent<Collider>().isTrigger = true;
            var wall = Make("Wall", typeof(Collider), typeof(Renderer), typeof(CantPassLittle));
            Engine.Step();
            // A small-only wall starts passable and hidden while the player is full size.
            Assert.True(wall.GetComponent<Collider>().isTrigger);
            Assert.False(wall.GetComponent<Renderer>().enabled);

            // Two contacts in the same frame count once. The player shrinks to 0.4 and "little"
            // becomes 1, and on the next step the wall turns solid and visible.
            Engine.Contact(player, gate);
            Engine.Contact(player, gate);
            Engine.Step();
            Assert.Equal(1, PlayerPrefs.GetInt("little"));
            Assert.Equal(new Vector3(0.4f, 0.4f, 0.4f).ToString(), player.transform.localScale.ToString());
            Assert.False(wall.GetComponent<Collider>().isTrigger);
            Assert.True(wall.GetComponent<Renderer>().enabled);

            // After a second has passed, another pass through the gate grows the player back to 1,
            // and the wall becomes passable again.
            Engine.Run(1);
            Engine.Contact(player, gate);
            Engine.Step();
            Assert.Equal(0, PlayerPrefs.GetInt("little"));
            Assert.Equal(new Vector3(1, 1, 1).ToString(), player.transform.localScale.ToString());
            Assert.True(wall.GetComponent<Collider>().isTrigger);
        }

        [Fact]
        public void ALeverBlowsItsDoorOpenAndTheDoorIsGone6Point9SecondsLater()
        {
            var player = Player();
            var lever = Make("Lever", typeof(Collider), typeof(Animation), typeof(PalancaScript));
            var lever1 = Make("Lever1", typeof(Collider), typeof(Animation), typeof(PalancaScript1));
            lever.GetComponent<Collider>().isTrigger = lever1.GetComponent<Collider>().isTrigger = true;
            var door = Make("Door", typeof(Collider), typeof(Renderer), typeof(ParticleEmitter), typeof(DoorExplode));
            var door1 = Make("Door1", typeof(Collider), typeof(Renderer), typeof(ParticleEmitter), typeof(DoorExplode1));
            Engine.Step();
            // Each lever plays its animation on contact. The doors are unchanged at 0.92 seconds.
            Engine.Contact(player, lever);
            Engine.Contact(player, lever1);
            Assert.True(lever.GetComponent<Animation>().isPlaying && lever1.GetComponent<Animation>().isPlaying);
            Engine.Run(0.92f);
            Assert.True(door.GetComponent<Renderer>().enabled);

            // One more step opens both doors, making them passable, emitting particles and hidden.
            // They are destroyed on the step after 6.88 more seconds.
            Engine.Step();
            foreach (var opened in new[] { door, door1 })
            {
                Assert.True(opened.GetComponent<Collider>().isTrigger && opened.GetComponent<ParticleEmitter>().enabled);
                Assert.False(opened.GetComponent<Renderer>().enabled);
            }
            Engine.Run(6.88f);
            Assert.NotNull(GameObject.Find("Door"));
            Engine.Step();
            Assert.Null(GameObject.Find("Door"));
            Assert.Null(GameObject.Find("Door1"));
        }

        [Fact]
        public void BallsAndMonstersArePushedEachStepAndBallsVanishAtTheReceiver()
        {
            // Each script is paired with the velocity its body should have after one step.
            var pushed = new (System.Type Script, Vector3 Velocity)[]
            {
                (typeof(BolaElectricaMove), new Vector3(0.32f, 0, 0)), (typeof(BolaElectricaMove1), new Vector3(-0.32f, 0, 0)),
                (typeof(MonsterMove1), new Vector3(0, 0, -0.032f)), (typeof(MosterMove), new Vector3(0.032f, 0, 0)),
                (typeof(MovingBoss), new Vector3(0, 0, -16)), (typeof(MovingBoss1), new Vector3(0, 0.6f, 0)),
                (typeof(BossExtrasMove), new Vector3(0, 0, 0.084f)),
            };
            // Every body also gets an Animation component, and each is named after its script so
            // it can be found again.
            foreach (var (script, _) in pushed) Body(script.Name, script, typeof(Animation));
            var jefe = Body("BolaJefe", typeof(BolaJefeMove));
            // With ForceToAdd set to (0, 0, 50), the boss ball's velocity after one step is (0, 0,
            // 1).
            jefe.GetComponent<BolaJefeMove>().ForceToAdd = new Vector3(0, 0, 50);
            Engine.Step();
            foreach (var (script, velocity) in pushed)
                Assert.Equal(velocity.ToString(), GameObject.Find(script.Name).GetComponent<Rigidbody>().velocity.ToString());
            Assert.Equal(new Vector3(0, 0, 1), jefe.GetComponent<Rigidbody>().velocity);

            var receiver = Make("DisparadorReciver");
            // The two electric balls and the boss ball each touch the receiver, and all three must
            // be gone after the next step.
            foreach (var ball in new[] { "BolaElectricaMove", "BolaElectricaMove1", "BolaJefe" })
                Engine.Contact(GameObject.Find(ball), receiver);
            Engine.Step();
            Assert.Null(GameObject.Find("BolaElectricaMove") ?? GameObject.Find("BolaElectricaMove1") ?? GameObject.Find("BolaJefe"));
        }

        [Fact]
        public void TheExtrasBossBreaksFloorsAndFallsOnceRaysHitIt()
        {
            var boss = Body("Boss", typeof(Animation), typeof(BossExtrasMove));
            var floor = Make("Suelo");
            Engine.Step();
            // Touching a Suelo destroys it, and touching Rayos marks the boss as killed.
            Engine.Contact(boss, floor);
            Engine.Contact(boss, Make("Rayos"));
            var before = boss.GetComponent<Rigidbody>().velocity;
            Engine.Step();

            Assert.Null(GameObject.Find("Suelo"));
            Assert.True(boss.GetComponent<BossExtrasMove>().killed);
            // In the next step the forward speed stays the same and the vertical speed drops by
            // 0.8.
            Assert.Equal(before.z, boss.GetComponent<Rigidbody>().velocity.z);
            Assert.Equal(before.y - 0.8f, boss.GetComponent<Rigidbody>().velocity.y, 3);
        }

        [Fact]
        public void TappingABossBallBreaksItAndItIsGone2Point9SecondsLater()
        {
            Make("Camera", typeof(Camera));
            var ball = Body("BolaJefe", typeof(Collider), typeof(Renderer), typeof(ParticleEmitter), typeof(BolaJefeMove));
            // The ball is kinematic so it does not drift before the click lands on it, 5 units in
            // front of the camera.
            ball.GetComponent<Rigidbody>().isKinematic = true;
            ball.transform.position = new Vector3(0, 0, 5);
            Engine.Step();
            // The click makes the ball passable and hidden, and it is destroyed within 2.9
            // seconds.
            Engine.Click(640, 360);
            Engine.Step();
            Assert.True(ball.GetComponent<Collider>().isTrigger);
            Assert.False(ball.GetComponent<Renderer>().enabled);
            Engine.Run(2.9f);
            Assert.Null(GameObject.Find("BolaJefe"));
        }
        [Fact]
        public void AnExplosionThrowsThePlayerUpOnlyWhilePowerIsOn()
        {
            var player = Player();
            player.GetComponent<Rigidbody>().useGravity = false;
            var explosion = Make("Explosion", typeof(Collider), typeof(ParticleEmitter), typeof(Explosion));
            Engine.Step();
            // With "canPower" not set, the explosion adds 535 times Engine.Delta to the vertical
            // velocity, and it starts its particles and sound.
            Engine.Contact(player, explosion);

            Assert.Equal(535 * Engine.Delta, player.GetComponent<Rigidbody>().velocity.y, 3);
            Assert.True(explosion.GetComponent<ParticleEmitter>().enabled);
            Assert.True(explosion.GetComponent<AudioSource>().isPlaying);

            // Once "canPower" is 0 and a frame has passed, a new contact leaves the velocity
            // unchanged.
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
            // The first bullet is spawned at pos on the step after 0.98 seconds.
            Engine.Step();
            Engine.Run(0.98f);
            Assert.Equal(0, Count("Instantiate Bullet(Clone) at (1, 2, 3)"));
            Engine.Step();
            Assert.Equal(1, Count("Instantiate Bullet(Clone) at (1, 2, 3)"));
            // The next shot comes on the step after 2.78 more seconds, which gives two in total.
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
            // The power still exists at 3.08 seconds and is removed on the next step.
            Engine.Run(3.08f);
            Assert.NotNull(GameObject.Find("Power"));
            Engine.Step();
            Assert.Null(GameObject.Find("Power"));
        }
    }
}
