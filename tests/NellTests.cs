/*
 * Exercises Nell's player script through simulated keys and physics: walking, facing, ducking and
 * jumping, the ground check, her falling attack zone, damage from STR attack zones with a hurt
 * period, the HUD hearts and face that mirror her state, and the restart after death. Nell builds
 * her as a stage holds her and is also used by the item and law tests. Zone builds a damaging
 * trigger parked far away, which tests move onto a target. Most tests first run 0.6 s so she lands
 * on the floor before any input.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class NellTests
    {
        /// <summary>
        /// Host.Reset runs before each test, since xUnit makes a new instance per test.
        /// </summary>
        public NellTests() => Host.Reset();

        // Nell as the stage scene holds her: body with colliders and animator, hurt zone with IsLifeCheck,
        // and a floor on the ground layer under her feet.
        internal static Nell_Script Nell(SceneBuilder s)
        {
            var nell = s.Add<Nell_Script>("Nell");
            var go = nell.gameObject;
            go.tag = "Player";
            var body = go.AddComponent<Rigidbody2D>();
            body.bodyType = RigidbodyType2D.Kinematic;
            var hurt = s.Add<BoxCollider2D>("PlayerHurtZone", go.transform);
            // This hurt zone's IsLifeCheck, with isPlayer and hp 3, is hers; lifeCheck and
            // hurtArea point at it so tests can read her health and see the area switch off at
            // death.
            var life = hurt.gameObject.AddComponent<IsLifeCheck>();
            life.isPlayer = true;
            life.hp = 3;
            nell.anim = s.Add<Animator>("NellAnim", go.transform);
            nell.lifeCheck = life;
            nell.hurtArea = hurt;
            nell.boxCollider2D = go.AddComponent<BoxCollider2D>();
            nell.circleCollider2D = go.AddComponent<CircleCollider2D>();
            nell.boxCollider2D2 = s.Add<BoxCollider2D>("Body2", go.transform);
            nell.cubeBroken = s.Add<BoxCollider2D>("CubeBroken", go.transform);
            nell.groundLayer = LayerMask.GetMask("Ground");
            nell.jumpSound = s.Add<AudioSource>("JumpSound").gameObject;
            nell.hurtAudioEffect = s.Add<AudioSource>("HurtSound");
            nell.itemGetSound = s.Add<AudioSource>("ItemSound");
            nell.originalNell = s.Add<SpriteRenderer>("OriginalNell", go.transform);
            nell.nellNude = s.Add<Animator>("NellNude", go.transform);
            // Ten outfit animators are set by field name, "nell" + part + "Animator", for example
            // nellCapeAnimator for "Cape".
            foreach (var part in new[] { "Clother", "Face", "Hat", "Pendants", "FaceOrnament", "Cape", "CapeAhad", "Trousers", "Shoes", "Tail" })
                Host.Set(nell, "nell" + part + "Animator", s.Add<Animator>("Nell" + part, go.transform));
            // Both attack zones start inactive; index 0 is the feet zone tested below.
            nell.attackZone = new[] { s.Obj("NellAttackZone", go.transform, false), s.Obj("NellAttackZone", go.transform, false) };
            nell.cubeBroker = s.Obj("CubeBroker", go.transform, false);
            Host.Set(nell, "panAttackAnim", s.Add<Animator>("PanAttackAnim", go.transform, false).gameObject);
            Host.Set(nell, "panAttackArea", s.Obj("PanAttackArea", go.transform, false));
            // A 100 by 1 floor centred at y = -2 on the Ground layer; the ground test shows that
            // its exact height matters.
            var floor = s.Add<BoxCollider2D>("Floor");
            floor.size = new Vector2(100, 1);
            floor.transform.position = new Vector3(0, -2f, 0);
            floor.gameObject.layer = LayerMask.NameToLayer("Ground");
            return nell;
        }

        [Fact]
        public void NellWalksWithTheBoundKeysJumpsAndDucks()
        {
            var s = new SceneBuilder();
            var nell = Nell(s);
            s.Load();
            // 0.6 s lets her settle onto the floor before input is sent.
            Host.Run(0.6f);
            Assert.True(nell.isOnGround);

            Host.Press(InputControllerScript.RightKeyCode);
            Host.Run(0.5f);
            Assert.True(nell.transform.position.x > 1f);
            // Walking right gives a negative x scale and walking left a positive one.
            Assert.True(nell.transform.localScale.x < 0);
            Host.Release(InputControllerScript.RightKeyCode);
            Host.Press(InputControllerScript.LeftKeyCode);
            Host.Run(0.2f);
            Assert.True(nell.transform.localScale.x > 0);
            Host.Release(InputControllerScript.LeftKeyCode);
            Host.Run(0.2f);

            Host.Press(InputControllerScript.DuckKeyCode);
            Host.Frame();
            Assert.True(nell.anim.GetCurrentAnimatorStateInfo(0).IsName("Duck"));
            Host.Release(InputControllerScript.DuckKeyCode);
            Host.Frame();

            float ground = nell.transform.position.y;
            // After the jump tap and 0.1 s she must be above the height she stood at and off the
            // ground.
            Host.Tap(InputControllerScript.JumpKeyCode);
            Host.Run(0.1f);
            Assert.True(nell.transform.position.y > ground);
            Assert.False(nell.isOnGround);
        }

        [Fact]
        public void HerFeetAttackZoneIsOnOnlyWhileSheFallsAndLowersTheHpOfAnEnemyItTouches()
        {
            var s = new SceneBuilder();
            var nell = Nell(s);
            // Only zone 0 gets a trigger collider, since it is the one checked here.
            nell.attackZone[0].AddComponent<BoxCollider2D>().isTrigger = true;
            var hurt = s.Add<BoxCollider2D>("MouseHurtArea");
            hurt.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            var life = hurt.gameObject.AddComponent<IsLifeCheck>();
            life.hp = 3;
            // The enemy stays fifty units away until she falls, so the zone cannot touch it early.
            hurt.transform.position = new Vector3(50, 0, 0);
            s.Load();
            Host.Run(0.6f);
            Assert.False(nell.attackZone[0].activeSelf);        // on the ground

            Host.Tap(InputControllerScript.JumpKeyCode);
            Host.Run(0.3f);
            Assert.False(nell.attackZone[0].activeSelf);        // rising
            var body = nell.GetComponent<Rigidbody2D>();
            body.velocity = new Vector2(0, -2);                  // gravity turns her (her body is kinematic here)
            Host.Frame();
            Assert.True(nell.attackZone[0].activeSelf);
            hurt.transform.position = nell.transform.position;  // she comes down on it
            Host.Run(0.05f);
            // One contact takes hp from 3 to 2.
            Assert.Equal(2f, life.hp);
        }

        static StrAttackScript Zone(SceneBuilder s, bool keepDanger, int str)
        {
            // Starts at x = 50, out of reach, until a test moves it onto its target.
            var zone = s.Add<StrAttackScript>("StrAttackZone");
            zone.keepDanger = keepDanger;
            zone.STR = str;
            zone.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
            zone.transform.position = new Vector3(50, 0, 0);
            return zone;
        }

        [Fact]
        public void AnStrAttackZoneHurtsNellAndAtHpZeroSheDies()
        {
            var s = new SceneBuilder();
            var nell = Nell(s);
            var zone = Zone(s, false, 3);
            s.Load();
            Host.Run(0.6f);

            // Touch puts the zone on her for 0.1 s, moves it away, then runs `seconds` more, so
            // each call is a separate contact.
            void Touch(float seconds)
            {
                zone.transform.position = nell.transform.position;
                Host.Run(0.1f);
                zone.transform.position = new Vector3(50, 0, 0);
                Host.Run(seconds);
            }
            Touch(0.1f);
            // STR 3 against hp 3 leaves hp 0, yet the first hit only makes her hurt.
            Assert.Equal(0f, nell.lifeCheck.hp);
            Assert.True(nell.isHurt);
            // A second touch during the hurt period does not kill her; after 3 s the hurt state
            // has ended and a third touch brings death, the Defeat animation and a disabled hurt
            // area.
            Touch(0.1f);
            Assert.True(nell.lifeCheck.isLife);
            Host.Run(3f);
            Assert.False(nell.isHurt);
            Touch(0f);
            Assert.False(nell.isLife);
            Assert.True(nell.anim.GetCurrentAnimatorStateInfo(0).IsName("Defeat"));
            Assert.False(nell.hurtArea.enabled);
        }

        [Fact]
        public void AKeepDangerZoneHurtsAnEnemyAgainOnlyAfterItsCoolDown()
        {
            var s = new SceneBuilder();
            var hurt = s.Add<BoxCollider2D>("MouseHurtArea");
            hurt.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            var life = hurt.gameObject.AddComponent<IsLifeCheck>();
            life.hp = 10;
            // The keep-danger zone with STR 1 sits on the enemy for the whole test.
            Zone(s, true, 1).transform.position = Vector3.zero;
            s.Load();

            Host.Run(0.05f);
            // Without moving, hp goes 10 → 9 by 0.05 s and to 8 by 0.2 s, so the zone hurts again
            // after its cool-down rather than once per contact.
            Assert.Equal(9f, life.hp);
            Host.Run(0.15f);
            Assert.Equal(8f, life.hp);
            Assert.True(life.isLife);
        }

        [Fact]
        public void HudHeartsAndFaceFollowNell()
        {
            var s = new SceneBuilder();
            var nell = Nell(s);
            var hearts = new GameObject[6];
            for (int i = 0; i < 6; i++) hearts[i] = s.Obj("Heart" + i);
            SceneBuilder.With(nell.lifeCheck.gameObject.AddComponent<Life_UICheck>(), "hertUi", hearts);
            var faces = new GameObject[6];
            for (int i = 0; i < 6; i++) faces[i] = s.Obj("Face" + i);
            var face = s.Add<FaceImageScript>("FaceImage");
            face.imageGroup = faces;
            face.nell_Script = nell;
            s.Load();
            Host.Run(0.6f);

            // With hp 3 the last three of the six hearts are shown.
            Assert.Equal(new[] { false, false, false, true, true, true }, System.Array.ConvertAll(hearts, h => h.activeSelf));
            Assert.True(faces[0].activeSelf);
            Host.Press(InputControllerScript.RightKeyCode);
            Host.Run(0.2f);
            // Face 0 is shown at rest, face 5 while walking and face 1 in a jump.
            Assert.True(faces[5].activeSelf);
            Assert.False(faces[0].activeSelf);
            Host.Release(InputControllerScript.RightKeyCode);
            Host.Tap(InputControllerScript.JumpKeyCode);
            Host.Run(0.1f);
            Assert.True(faces[1].activeSelf);

            // hp 1 with isLife false leaves only the last heart and face 3.
            nell.lifeCheck.hp = 1;
            nell.lifeCheck.isLife = false;
            Host.Frame();
            Assert.Equal(new[] { false, false, false, false, false, true }, System.Array.ConvertAll(hearts, h => h.activeSelf));
            Assert.True(faces[3].activeSelf);
        }

        [Fact]
        public void WhenNellDiesTheScreenFadesAndTheStageRestarts()
        {
            // Index 3 is loaded first so the restart can be checked by build index.
            UnityEngine.SceneManagement.SceneManager.LoadScene(3);
            Host.Frame();
            var s = new SceneBuilder();
            var nell = Nell(s);
            // The fade's animator object starts inactive and is looked up by name later.
            var fade = SceneBuilder.With(s.Add<FadeInOutScript>("Fade"), "animNew", s.Add<Animator>("FadeAnim", null, false));
            Host.Set(nell, "fadeInOutScript", fade);
            s.Load();
            Host.Run(0.6f);

            nell.lifeCheck.isLife = false;
            Host.Frame();
            // The first frame after death launches her upward.
            Assert.True(nell.GetComponent<Rigidbody2D>().velocity.y > 0);
            Host.Run(2f);
            var fadeAnim = GameObject.Find("FadeAnim").GetComponent<Animator>();
            // After 2 s the fade-in state plays and she still exists; 1.5 s later index 3 has been
            // reloaded and her object is gone.
            Assert.True(fadeAnim.GetCurrentAnimatorStateInfo(0).IsName("NewFadeIn1"));
            Assert.True(nell);
            Host.Run(1.5f);
            Assert.Equal(3, Application.loadedLevel);
            Assert.False(nell);
        }

        [Fact]
        public void GroundIsOnlyTheGroundLayerJustBelowHerFeetAndDuckingStopsHerWalking()
        {
            var s = new SceneBuilder();
            var nell = Nell(s);
            s.Load();
            var floor = GameObject.Find("Floor");
            // On layer 0 the floor is ignored, so she is not grounded.
            floor.layer = 0;
            Host.Run(0.6f);
            Assert.False(nell.isOnGround);

            floor.layer = LayerMask.NameToLayer("Ground");
            // 0.2 units lower, the Ground-layer floor is out of her check's reach; back at -2 it
            // counts.
            floor.transform.position = new Vector3(0, -2.2f, 0);
            Host.Frame();
            Assert.False(nell.isOnGround);
            floor.transform.position = new Vector3(0, -2f, 0);
            Host.Frame();
            Assert.True(nell.isOnGround);

            // Holding duck and right together turns her to face right but leaves her horizontal
            // speed and x at 0.
            Host.Press(InputControllerScript.DuckKeyCode);
            Host.Press(InputControllerScript.RightKeyCode);
            Host.Run(0.3f);
            Assert.Equal(0f, nell.GetComponent<Rigidbody2D>().velocity.x);
            Assert.Equal(0f, nell.transform.position.x, 3);
            Assert.True(nell.transform.localScale.x < 0);
        }
    }
}
