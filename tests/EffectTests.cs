/*
 * Checks the small visual-effect scripts by building each piece bare, setting its private fields
 * through SceneBuilder.With and advancing time with Host. Piece creates a named object at a world
 * position and adds one component to it. Each test pins the timing, position, scale, angle or
 * colour that a script reaches after a set amount of time. The rope-and-bell test goes further and
 * checks how the rope script builds its hinge chain and how the bell's sprite follows its pull.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class EffectTests
    {
        public EffectTests() => Host.Reset();

        static T Piece<T>(string name, float x = 0, float y = 0) where T : Component
        {
            var go = new GameObject(name);
            go.transform.position = new Vector3(x, y, 0);
            return go.AddComponent<T>();
        }

        [Fact]
        public void TimedPiecesHideOrGoAndAnExplosionEndsWithItsAnimation()
        {
            // Spark keeps the defaults, so after its 0.5 s it is hidden and moved to (-10, 0, 0).
            // Smoke sets isRealyDestory and is destroyed instead, which Unity's overloaded bool
            // test on the component reports as false.
            var spark = SceneBuilder.With(Piece<DestoryGameobject>("Spark", 3, 3), "destoryTime", 0.5f);
            var smoke = SceneBuilder.With(Piece<DestoryGameobject>("Smoke"), "destoryTime", 0.5f, "isRealyDestory", true, "isChangePoistion", false);
            var explosion = Piece<Animator>("Explosion");
            SceneBuilder.With(explosion.gameObject.AddComponent<ExplosionAnimFinishScript>(), "anim", explosion);
            explosion.Play("Explosion");
            // 0.45 s falls before the 0.5 s timers run out, and the next 0.1 s passes them.
            Host.Run(0.45f);
            Assert.True(spark.gameObject.activeSelf && smoke);

            Host.Run(0.1f);
            Assert.False(spark.gameObject.activeSelf);
            Assert.Equal(new Vector3(-10, 0, 0), spark.transform.position);
            Assert.False(smoke);
            // The explosion is still active at 0.55 s and gone by 0.95 s, once its clip has played
            // through.
            Assert.True(explosion.gameObject.activeSelf);
            Host.Run(0.4f);
            Assert.False(explosion.gameObject.activeSelf);
        }

        [Fact]
        public void TheStreetLampFlickersWithinItsRandomWaitAndEndsLit()
        {
            var light = new GameObject("LightGroup");
            var dark = new GameObject("DarkGroup");
            dark.transform.localScale = Vector3.zero;
            SceneBuilder.With(Piece<StreetLightAnimScript>("StreetLight"), "LightGroup", light, "DrakGroup", dark);
            // Frames run until the lit group's scale reaches zero, capped at 7.1 s worth of
            // frames, the bound the random wait is expected to stay within. The dark group starts
            // at zero scale so the swap is visible.
            for (int i = 0; i < 7.1f * 60 && light.transform.localScale.x > 0; i++) Host.Frame();
            Assert.Equal(Vector3.zero, light.transform.localScale);
            Assert.Equal(Vector3.one, dark.transform.localScale);

            // After the 0.3 s flicker the lamp ends lit: the light group is back to scale one and
            // the dark group is at zero.
            Host.Run(0.3f);
            Assert.Equal(Vector3.one, light.transform.localScale);
            Assert.Equal(Vector3.zero, dark.transform.localScale);
        }

        [Fact]
        public void TheFallingStarShrinksAndSpinsThenLeavesItsSparkleBehind()
        {
            // At speed 1 from y 10, after 0.5 s the star is at y 9.5 and the star sprite has
            // shrunk to scale 0.5.
            var star = SceneBuilder.With(Piece<FlyStarBingScript>("FlyStar", 0, 10), "speed", 1f);
            var fly = new[] { new GameObject("Star"), new GameObject("Tail") };
            foreach (var f in fly)
            {
                f.transform.SetParent(star.transform);
                // Both children sit at local x 0.5, which is why the sparkle ends at world x 0.5
                // once it is left behind.
                f.transform.localPosition = new Vector3(0.5f, 0, 0);
            }
            var bing = new GameObject("Bing");
            bing.transform.SetParent(star.transform);
            bing.SetActive(false);
            var sound = bing.AddComponent<AudioSource>();
            // A one-second clip keeps isPlaying true while the later asserts run.
            sound.clip = AudioClip.Create("bing", 44100, 1, 44100, false);
            SceneBuilder.With(star, "flyObject", fly, "bingObject", bing, "bingSoundEffect", sound);
            Host.Run(0.5f);
            Assert.Equal(0.5f, fly[0].transform.localScale.x, 2);
            Assert.Equal(9.5f, star.transform.position.y, 2);
            Assert.NotEqual(0f, fly[1].transform.eulerAngles.z);
            Assert.False(bing.activeSelf);

            // By 1.1 s the star and tail are hidden and the sparkle is shown and playing. The
            // sparkle is detached from the star, so its position no longer changes during the next
            // 0.5 s.
            Host.Run(0.6f);
            Assert.False(fly[0].activeSelf || fly[1].activeSelf);
            Assert.True(bing.activeSelf && sound.isPlaying);
            Assert.Null(bing.transform.parent);
            Vector3 left = bing.transform.position;
            Assert.Equal(0.5f, left.x, 4);
            Host.Run(0.5f);
            Assert.Equal(left, bing.transform.position);
        }

        [Fact]
        public void ScrollingPiecesMoveWrapAndKeepTheirLine()
        {
            var sky = Piece<SpriteRenderer>("Sky");
            sky.gameObject.AddComponent<BackGroundMove>();
            // Over 1 s the left launcher goes from x 90.5 to 125.5 and the right one from 123.5 to
            // 60.5. The sky's texture offset y tracks -Time.time.
            var left = Piece<RockLauncherMove1_5Script>("RockLauncher", 90.5f, 2);
            var right = Piece<RockLauncherMove1_5_2Script>("RockLauncher2", 123.5f, 2);
            var missile = SceneBuilder.With(Piece<LockPositionY>("Missle", 0, 7), "lockPositionY", -1.5f);
            Host.Run(1f);
            Assert.Equal(-Time.time, sky.material.GetTextureOffset("_MainTex").y, 4);
            Assert.Equal(125.5f, left.transform.position.x, 2);
            Assert.Equal(60.5f, right.transform.position.x, 2);
            Assert.Equal(-1.5f, missile.transform.position.y);
            // After the missile is moved, it keeps its new x while its y is forced back to -1.5
            // within a frame.
            missile.transform.position = new Vector3(4, 3, 0);
            Host.Frame();
            Assert.Equal(new Vector3(4, -1.5f, 0), missile.transform.position);
        }

        [Fact]
        public void SpinningPiecesTurnByTheirSpeedAndDirection()
        {
            // Speed 2 over 10 frames gives 20 degrees, that is 2 degrees a frame. With isRotation
            // false the object does not turn at all.
            var saw = SceneBuilder.With(Piece<RotationScript>("Saw"), "speed", 2f);
            var still = SceneBuilder.With(Piece<RotationScript>("Still"), "speed", 2f, "isRotation", false);
            var coin = Piece<RotationCtrlScript>("Coin");
            var back = Piece<RotationCtrlScript>("CoinBack");
            // Both coins turn 3 degrees a frame, 30 after 10 frames. The second argument 1 turns
            // the back the other way, read back as 330, which is -30.
            coin.SetRotation(3, 2);
            back.SetRotation(3, 1);
            var rocks = Enumerable.Range(0, 8).Select(i => Piece<CreatRandomRotationScript>("Rock" + i)).ToArray();
            Host.Run(10 / 60f);
            Assert.Equal(20f, saw.transform.eulerAngles.z, 3);
            Assert.Equal(0f, still.transform.eulerAngles.z);
            Assert.Equal(30f, coin.transform.eulerAngles.y, 3);
            Assert.Equal(330f, back.transform.eulerAngles.y, 3);
            // Each rock's random start angle, rounded, is a multiple of 90.
            foreach (var r in rocks) Assert.Contains((int)System.Math.Round(r.transform.eulerAngles.z) % 360, new[] { 0, 90, 180, 270 });
        }

        [Fact]
        public void TheCityDeskFadesOutAndBackAndTheButtonDimsWhenNellIsBehindIt()
        {
            var desk = Piece<SpriteRenderer>("CityDesk");
            desk.gameObject.AddComponent<CityDeskFlash>();
            var camera = Piece<Camera>("Main Camera");
            var nell = new GameObject("Nell");
            // With the camera at the origin, Nell at (-8, -4) leaves the button at full alpha. At
            // (8, 3) the button drops to 0.5.
            nell.transform.position = new Vector3(-8, -4, 0);
            var button = Piece<Image>("JumpButton");
            SceneBuilder.With(button.gameObject.AddComponent<UIAlphaButtonScript>(), "camera", camera, "nell", nell, "buttonImage", button);
            // The desk's alpha is near half at 0.5 s, zero at 1 s and back to one by 3 s.
            Host.Run(0.5f);
            Assert.InRange(desk.color.a, 0.4f, 0.6f);
            Assert.Equal(1f, button.color.a);
            Host.Run(0.5f);
            Assert.Equal(0f, desk.color.a, 3);
            Host.Run(2f);
            Assert.Equal(1f, desk.color.a, 3);

            nell.transform.position = new Vector3(8, 3, 0);
            Host.Frame();
            Assert.Equal(0.5f, button.color.a);
        }

        [Fact]
        public void TheBellHangsOnItsRopeFacesItsPullAndRingsWhenStruck()
        {
            var hook = Piece<Rigidbody2D>("Hook", 0, 5);
            // The link prefab is parked far off at (50, 50) and made kinematic. The rope script
            // clones it to build the chain.
            var link = Piece<HingeJoint2D>("Link", 50, 50);
            link.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            var bell = Piece<BellScript>("bell", 0, 4);
            bell.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            bell.gameObject.AddComponent<BoxCollider2D>();
            var pull = new GameObject("BellTarget");
            // The pull target sits one unit from the bell at 100 degrees, and later at 200
            // degrees. The expected bell frames for these two angles are 1 and 19.
            pull.transform.position = bell.transform.position + new Vector3(Mathf.Cos(100 * Mathf.Deg2Rad), Mathf.Sin(100 * Mathf.Deg2Rad), 0);
            Host.Set(bell, "tarObj", pull);
            var rope = Piece<RopeScript>("Rope", 0, 5);
            rope.hook = hook;
            rope.linkPrefab = link.gameObject;
            rope.bell = bell;
            rope.links = 3;
            var frames = Enumerable.Range(0, 63).Select(i => SceneBuilder.Sprite("Bell" + i, 16, 16)).ToArray();
            var look = Piece<SpriteRenderer>("BellSprite");
            SceneBuilder.With(look.gameObject.AddComponent<BellAnimatorScript>(), "tragetObj", bell.gameObject, "texture2D", frames,
                "spriteRenderer", look, "bellObj", bell.gameObject);
            var hammer = new GameObject("Hammer");
            hammer.transform.position = new Vector3(10, 0, 0);
            var clapper = Piece<BoxCollider2D>("Clapper");
            var ring = clapper.gameObject.AddComponent<AudioSource>();
            ring.clip = AudioClip.Create("ring", 44100, 1, 44100, false);
            SceneBuilder.With(clapper.gameObject.AddComponent<BellFllowScript>(), "target", hammer, "audio", ring);
            Host.Frame();

            // Clones keep Unity's (Clone) suffix. Three links hang in order from the hook, each
            // joined to the one before, with the last at y 4.94.
            var chain = Object.FindObjectsOfType<HingeJoint2D>().Where(h => h.name == "Link(Clone)").ToArray();
            Assert.Equal(3, chain.Length);
            Assert.Same(hook, chain[0].connectedBody);
            Assert.Same(chain[0].GetComponent<Rigidbody2D>(), chain[1].connectedBody);
            Assert.Equal(4.94f, chain[2].transform.position.y, 4);
            var end = bell.GetComponent<HingeJoint2D>();
            Assert.Same(chain[2].GetComponent<Rigidbody2D>(), end.connectedBody);
            // The bell is joined to the last link at a hand-set anchor of (0, 0.15), which is why
            // auto-configuration is off.
            Assert.Equal(new Vector2(0, 0.15f), end.connectedAnchor);
            Assert.False(end.autoConfigureConnectedAnchor);
            Assert.Same(frames[1], look.sprite);
            // The bell sprite's renderer follows the bell's position.
            Assert.Equal(bell.transform.position, look.transform.position);

            pull.transform.position = bell.transform.position + new Vector3(Mathf.Cos(200 * Mathf.Deg2Rad), Mathf.Sin(200 * Mathf.Deg2Rad), 0);
            Host.Frame();
            Assert.Same(frames[19], look.sprite);
            Assert.False(ring.isPlaying);

            // Once the hammer is moved onto the bell, the ring is expected to play within three
            // frames.
            hammer.transform.position = bell.transform.position;
            Host.Run(3 / 60f);
            Assert.True(ring.isPlaying);
        }
    }
}
