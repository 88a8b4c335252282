/*
 * Exercises the enemy scripts one at a time. Each test builds an enemy and its child parts through
 * SceneBuilder and sets private fields by name, then loads the scene. It advances time with Host
 * and checks velocities, positions, animator states, ammo pools, achievements and PlayerPrefs.
 * Body gives an object a Rigidbody2D with a chosen gravity before adding the script. Zone makes a
 * kinematic trigger box named like Nell's attack zone, her hurt zone or an activation zone, and
 * the enemies react when it overlaps them. For MouseScript and BirdScript, the actionNumber field
 * picks the behaviour under test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    public class EnemyTests
    {
        public EnemyTests() => Host.Reset();

        /// <summary>
        /// Gravity defaults to zero, so enemies stay on their starting line and the asserted y
        /// values hold.
        /// </summary>
        static T Body<T>(GameObject go, float gravity = 0f) where T : Component
        {
            go.AddComponent<Rigidbody2D>().gravityScale = gravity;
            return go.AddComponent<T>();
        }

        // A trigger with its own body, so that the stand-in physics sends messages where it overlaps.
        static GameObject Zone(string name, Vector3 at, float size = 1f)
        {
            var go = new GameObject(name);
            go.transform.position = at;
            // The kinematic body keeps the zone exactly where the test puts it, and tests move it
            // only through its transform.
            go.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            var box = go.AddComponent<BoxCollider2D>();
            box.isTrigger = true;
            // Size sets both sides of the square, for example 4 for the activation zone around the
            // staff enemy.
            box.size = new Vector2(size, size);
            return go;
        }

        [Theory]
        [InlineData(9, "1-13")]
        [InlineData(24, "1-14")]
        [InlineData(49, "1-15")]
        public void WalkingMouseMovesLeftAndDiesAtHpZeroCountingTheDefeatAndShowingItsAchievement(int defeatsBefore, string expected)
        {
            SceneManager.LoadScene(3);
            Host.Frame();
            PlayerPrefs.SetInt("Area1MouseDefeat", defeatsBefore);
            // Every achievement before the expected one is marked as already got. The defeat that
            // lifts the count to 10, 25 or 50 (9+1, 24+1, 49+1) then shows only the expected
            // popup.
            foreach (var got in new[] { "1-13", "1-14", "1-15" }.TakeWhile(a => a != expected)) PlayerPrefs.SetInt("AchievementGet" + got, 1);

            var scene = new SceneBuilder();
            var shown = new System.Collections.Generic.Dictionary<string, GameObject>();
            foreach (var id in new[] { "1-13", "1-14", "1-15" })
            {
                // Holder names use underscores while popup names keep the dash. Each achievement
                // script gets its popup through its private achievementObj field.
                var holder = scene.Obj("Achievement" + id.Replace('-', '_'));
                var popup = scene.Obj("Popup" + id, null, false);
                // The three achievements are separate types, so the id chooses which one to add.
                Component script = id == "1-13" ? holder.AddComponent<Achievement1_13>() : id == "1-14" ? holder.AddComponent<Achievement1_14>() : (Component)holder.AddComponent<Achievement1_15>();
                Host.Set(script, "achievementObj", popup);
                shown[id] = popup;
            }
            var mouseGo = scene.Obj("Mouse");
            var mouse = Body<MouseScript>(mouseGo);
            var anim = scene.Add<Animator>("MouseAnim", mouseGo.transform);
            var hurt = scene.Add<BoxCollider2D>("MouseHurtArea", mouseGo.transform);
            hurt.isTrigger = true;
            var life = hurt.gameObject.AddComponent<IsLifeCheck>();
            life.hp = 1;
            // actionNumber 1 is the walking mouse. isActive is set up front so it moves from the
            // first frame.
            SceneBuilder.With(mouse, "actionNumber", 1, "isActive", true, "anim", anim, "lifeCheck", life, "mouseHurtArea", hurt,
                "deadArea", scene.Add<BoxCollider2D>("DeadArea", mouseGo.transform), "boxCollider2D", mouseGo.AddComponent<BoxCollider2D>());
            scene.Load();

            // The walker moves left at 3 per second, so after 0.5 s from the origin its x lies
            // near -1.5.
            Host.Run(0.5f);
            Assert.Equal(-3f, mouseGo.GetComponent<Rigidbody2D>().velocity.x);
            Assert.InRange(mouseGo.transform.position.x, -1.6f, -1.3f);

            var sword = Zone("NellAttackZone", mouseGo.transform.position);   // first hit: hp 1 -> 0
            Host.Frame();
            Assert.Equal(0f, life.hp);
            Assert.True(mouse.isLife);
            // Moving the zone away for one frame ends the overlap, so putting it back counts as a
            // fresh hit.
            sword.transform.position = new Vector3(50, 0, 0);
            Host.Frame();
            sword.transform.position = mouseGo.transform.position;            // second hit at hp 0: defeated
            Host.Frame();
            // A second frame gives the defeat's follow-up steps, such as the counter and the
            // popup, time to run before the asserts.
            Host.Frame();

            Assert.False(mouse.isLife);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Defeat"));
            Assert.False(hurt.enabled);
            Assert.Equal(0f, mouseGo.GetComponent<Rigidbody2D>().velocity.x);
            Assert.Equal(defeatsBefore + 1, PlayerPrefs.GetInt("Area1MouseDefeat"));
            // Only the popup of the expected achievement is shown; the ones already got stay
            // hidden.
            foreach (var id in shown.Keys)
                Assert.Equal(id == expected, shown[id].activeSelf);
            Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet" + expected));
        }

        [Fact]
        public void GrenadeMouseChasesNellAndStopsToThrowOnceItsCoolDownEnds()
        {
            var scene = new SceneBuilder();
            var nell = scene.Obj("Nell");
            // Nell starts at the origin, to the left of the mouse at x 5.
            nell.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            var mouseGo = scene.Obj("Mouse");
            mouseGo.transform.position = new Vector3(5, 0, 0);
            var mouse = Body<MouseScript>(mouseGo);
            var anim = scene.Add<Animator>("MouseAnim", mouseGo.transform);
            var life = scene.Add<IsLifeCheck>("MouseHurtArea", mouseGo.transform);
            var sign = scene.Obj("Sign", mouseGo.transform, false);
            // actionNumber 7 is the grenade mouse. The 1.5 s blackMouseActiveTime is its
            // cool-down, and the sign marks the cool-down's last second.
            SceneBuilder.With(mouse, "actionNumber", 7, "isActive", true, "anim", anim, "grenadeAnim", scene.Add<Animator>("GrenadeAnim", mouseGo.transform, false),
                "lifeCheck", life, "mouseHurtArea", life.gameObject.AddComponent<BoxCollider2D>(), "boxCollider2D", mouseGo.AddComponent<BoxCollider2D>(),
                "sign", sign, "blackMouseActiveTime", 1.5f);
            scene.Load();

            Host.Run(0.2f);
            Assert.Equal(-3f, mouseGo.GetComponent<Rigidbody2D>().velocity.x);     // Nell is to its left
            nell.transform.position = new Vector3(9, 0, 0);
            Host.Run(0.2f);
            Assert.Equal(3f, mouseGo.GetComponent<Rigidbody2D>().velocity.x);      // she is to its right now: it turns
            // A local x scale of -1 is how the mouse faces right.
            Assert.Equal(-1f, mouseGo.transform.localScale.x);
            Host.Run(0.3f);
            Assert.True(sign.activeSelf);                                           // the last second of its cool-down

            Host.Run(1f);                                                           // cool-down over, Nell in reach: it stops to throw
            Assert.False(sign.activeSelf);
            // Freezing x as well as rotation holds the mouse in place while it throws, which the
            // unchanged x after 0.3 s confirms.
            Assert.Equal(RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionX, mouseGo.GetComponent<Rigidbody2D>().constraints);
            float x = mouseGo.transform.position.x;
            Host.Run(0.3f);
            Assert.Equal(x, mouseGo.transform.position.x);
        }

        [Fact]
        public void CheeseLuresAMouseThatWalksToItAndStopsThere()
        {
            var scene = new SceneBuilder();
            var mouseGo = scene.Obj("Mouse");
            mouseGo.transform.position = new Vector3(3, 0, 0);
            var mouse = Body<MouseScript>(mouseGo);
            var life = scene.Add<IsLifeCheck>("MouseHurtArea", mouseGo.transform);
            var sign = scene.Obj("CheeseSign", mouseGo.transform, false);
            // actionNumber 6 is lured by cheese placed at x 1. From x 3 it walks left at 3 per
            // second, facing left with a scale of 1.
            SceneBuilder.With(mouse, "actionNumber", 6, "isActive", true, "anim", scene.Add<Animator>("MouseAnim", mouseGo.transform),
                "lifeCheck", life, "mouseHurtArea", life.gameObject.AddComponent<BoxCollider2D>(), "boxCollider2D", mouseGo.AddComponent<BoxCollider2D>(),
                "cheeseSign", sign, "cheesePosition", new Vector3(1, 0, 0));
            scene.Load();

            Host.Run(0.2f);
            Assert.True(sign.activeSelf);
            Assert.Equal(-3f, mouseGo.GetComponent<Rigidbody2D>().velocity.x);
            Assert.Equal(1f, mouseGo.transform.localScale.x);
            Host.Run(1f);
            // By 1.2 s it has stopped near the cheese, with zero velocity and the sign hidden
            // again.
            Assert.InRange(mouseGo.transform.position.x, 0.85f, 1.1f);
            Assert.Equal(0f, mouseGo.GetComponent<Rigidbody2D>().velocity.x);
            Assert.False(sign.activeSelf);
        }

        [Fact]
        public void GunMouseShootsApplesFromItsPoolOneAfterAnother()
        {
            var scene = new SceneBuilder();
            // The template apple lives under an inactive parent, so only the pooled copies act.
            var prefabs = scene.Obj("Prefabs", active: false).transform;
            var apple = scene.Obj("Item_Apple(Throw)", prefabs);
            Body<appleScript>(apple).isEnemyAttack = false;
            var mouseGo = scene.Obj("Mouse");
            mouseGo.transform.position = new Vector3(10, 0, 0);
            var mouse = Body<MouseScript>(mouseGo);
            var anim = scene.Add<Animator>("MouseAnim", mouseGo.transform);
            var gun = scene.Add<Animator>("Gun", mouseGo.transform, false);
            var life = scene.Add<IsLifeCheck>("MouseHurtArea", mouseGo.transform);
            // actionNumber 1008 with isShoot set is the gun mouse. A two-slot appleAmmoGroup sets
            // a pool of two apples under ApplePool.
            SceneBuilder.With(mouse, "actionNumber", 1008, "isActive", true, "isShoot", true, "anim", anim, "animX", scene.Add<Animator>("MouseAnimX", mouseGo.transform),
                "lifeCheck", life, "mouseHurtArea", life.gameObject.AddComponent<BoxCollider2D>(), "boxCollider2D", mouseGo.AddComponent<BoxCollider2D>(),
                "mouseAmmoObject", apple, "appleAmmoGroup", new GameObject[2], "appleAmmoPool", scene.Obj("ApplePool"),
                "targetObjects", new[] { gun.gameObject }, "specialObject", new[] { scene.Add<AudioSource>("ShotSound").gameObject });
            scene.Load();
            // Playing Idle stands in for the controller's entry state, so the shot's state change
            // can be seen.
            anim.Play("Idle");                                  // the controller's entry state
            Host.Run(0.1f);

            // Only the two pooled apples are found, both under ApplePool; the inactive template is
            // not among them. Until shot they wait at (-100, 100, 0).
            var pool = Object.FindObjectsOfType<appleScript>().Select(a => a.transform).ToArray();
            Assert.Equal(2, pool.Length);
            Assert.All(pool, a => Assert.Equal("ApplePool", a.parent.name));
            Assert.True(gun.gameObject.activeSelf);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("GunShoot"));
            Assert.All(pool, a => Assert.Equal(new Vector3(-100, 100, 0), a.position));   // still in the pool

            Host.Run(1f);
            // After another second both apples fly left, past x 7.94 from a mouse at x 10. The
            // first pool entry was fired first and is further left.
            Assert.All(pool, a => Assert.True(a.GetComponent<Rigidbody2D>().velocity.x < 0 && a.position.x < 7.94f));  // shot left from the gun
            Assert.True(pool[0].position.x < pool[1].position.x);                       // one after the other
        }

        [Fact]
        public void BlackBirdDivesLeftDroppingAmmoBelowItself()
        {
            var scene = new SceneBuilder();
            var ammo = scene.Obj("BirdAmmo", null, false);
            var pool = scene.Obj("AmmoPool");
            var birdGo = scene.Obj("Bird");
            // The bird starts at (140, 5). actionNumber 1001 dives left at 24 per second.
            birdGo.transform.position = new Vector3(140, 5, 0);
            var bird = Body<BirdScript>(birdGo);
            SceneBuilder.With(bird, "actionNumber", 1001, "isActive", true, "anim", scene.Add<Animator>("BirdAnim", birdGo.transform),
                "lifeCheck", scene.Add<IsLifeCheck>("BirdHurtArea", birdGo.transform), "ammo", ammo, "ammoPool", new GameObject[40],
                "ammoPoolTarget", pool, "speedWave", scene.Obj("SpeedWave", null, false), "boxCollider2D", birdGo.AddComponent<BoxCollider2D>());
            scene.Load();

            Host.Run(0.1f);

            Assert.Equal(-24f, birdGo.GetComponent<Rigidbody2D>().velocity.x);
            Assert.True(birdGo.transform.position.x < 140f);
            var fired = bird.ammoPool.Where(a => a.activeSelf).ToArray();
            // Within 0.1 s, two to four of the 40 pool slots have been dropped at y 4, one unit
            // below the bird. Unused slots wait at (-100, -100, 0), all parented to the pool
            // target.
            Assert.InRange(fired.Length, 2, 4);
            Assert.All(fired, a => Assert.Equal(4f, a.transform.position.y));
            Assert.All(bird.ammoPool.Except(fired), a => Assert.Equal(new Vector3(-100, -100, 0), a.transform.position));
            // The first dropped slot lies right of the last, since the bird keeps moving left
            // between drops.
            Assert.True(fired.First().transform.position.x > fired.Last().transform.position.x);
            Assert.Equal(pool.transform, bird.ammoPool[0].transform.parent);
        }

        [Fact]
        public void StaffEnemyNextToNellChargesAtHerWithItsAttackArea()
        {
            var scene = new SceneBuilder();
            var nell = scene.Obj("Nell");
            nell.AddComponent<Rigidbody2D>().gravityScale = 0;
            // Nell stands at x -1, just left of the enemy at the origin.
            nell.transform.position = new Vector3(-1, 0, 0);
            var staffGo = scene.Obj("StaffEnemy");
            var staff = Body<StaffEnemyScript>(staffGo);
            staffGo.AddComponent<BoxCollider2D>();
            var anim = scene.Add<Animator>("StaffAnim", staffGo.transform);
            var attackArea = scene.Obj("AttackArea", staffGo.transform, false);
            SceneBuilder.With(staff, "actionNumber", 4, "anim", anim, "lifeCheck", scene.Add<IsLifeCheck>("StaffHurtArea(Pig)", staffGo.transform),
                "attackArea", attackArea, "bodyAttackArea", scene.Obj("BodyAttackArea", staffGo.transform), "hurtArea", scene.Obj("HurtArea", staffGo.transform),
                "hurtSound", staffGo.AddComponent<AudioSource>(), "timeCount", new float[4]);
            scene.Load();

            Host.Frame();
            // Without an overlapping activation zone the enemy stays inactive. The size-4 zone at
            // the origin turns it on in the next frame.
            Assert.False(staff.isActive);
            Zone("IsEnemyActiveZone", Vector3.zero, 4);
            Host.Frame();
            Assert.True(staff.isActive);
            // On activation it holds still in AttackPre.
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("AttackPre"));
            Assert.Equal(Vector2.zero, staffGo.GetComponent<Rigidbody2D>().velocity);

            // 1.3 s later it is attacking. It charges left at 5 per second with the attack area
            // shown, and has reached between x -2 and -1.
            Host.Run(1.3f);

            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Attack"));
            Assert.Equal(new Vector2(-5, 0), staffGo.GetComponent<Rigidbody2D>().velocity);
            Assert.True(attackArea.activeSelf);
            Assert.InRange(staffGo.transform.position.x, -2f, -1f);

            // Setting isHurt on the life check plays the part of a hit. The enemy takes the hurt
            // state within a frame and hides its attack area.
            staff.lifeCheck.isHurt = true;                        // Nell's hit, as its hurt area takes it
            Host.Frame();
            Assert.True(staff.isHurt);
            Assert.False(attackArea.activeSelf);
        }

        [Fact]
        public void DeadStarInPlaceChargesThenFiresAShotAimedAtNell()
        {
            var scene = new SceneBuilder();
            var nell = scene.Obj("Nell");
            nell.transform.position = new Vector3(-3, 0.5f, 0);
            var shotPrefab = scene.Add<DeadStarAmmoScript>("DeadStarAmmo");
            // The shot template is parked at y -50 so it is not mistaken for a fired shot. Fired
            // shots are the clones with the (Clone) suffix.
            shotPrefab.transform.position = new Vector3(0, -50, 0);
            var starGo = scene.Obj("DeadStar");
            starGo.transform.position = new Vector3(0, 4.5f, 0);
            var body = starGo.AddComponent<Rigidbody2D>();
            body.gravityScale = 0;
            var star = starGo.AddComponent<DeadStarScript>();
            var anim = scene.Add<Animator>("StarAnim", starGo.transform);
            var flash = scene.Obj("AmmoFlash", starGo.transform, false);
            var sounds = Enumerable.Range(0, 7).Select(i => scene.Add<AudioSource>("Sound" + i, starGo.transform)).ToArray();
            // One-second clips keep isPlaying true for the sound checks.
            foreach (var s in sounds) s.clip = AudioClip.Create("clip", 44100, 1, 44100, false);
            var box = starGo.AddComponent<BoxCollider2D>();
            // The collider starts disabled, and being switched on is one of the signs of charging.
            box.enabled = false;
            SceneBuilder.With(star, "anim", anim, "ammoObject", shotPrefab.gameObject, "ammoFlash", flash, "boxCollider2D", box,
                "rigidbody2D", body, "audioSource", sounds);
            scene.Load();

            Host.Frame();
            Assert.True(star.isReady);
            // Ready after one frame. By 1.1 s it is charging, with the collider on, the flash
            // shown, sound 0 playing and no shot fired yet.
            Host.Run(1.1f);
            Assert.True(box.enabled);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Charging"));
            Assert.True(flash.activeSelf);
            Assert.True(sounds[0].isPlaying);
            Assert.DoesNotContain(Object.FindObjectsOfType<DeadStarAmmoScript>(), a => a.name.EndsWith("(Clone)"));

            Host.Run(1f);

            // By 2.1 s exactly one shot exists. It starts at the star's position, and its right
            // axis points at Nell to within 1e-4. The flash is off and sound 1 plays.
            var shot = Assert.Single(Object.FindObjectsOfType<DeadStarAmmoScript>(), a => a.name.EndsWith("(Clone)"));
            Assert.Equal(new Vector3(0, 4.5f, 0), shot.transform.position);
            var aim = (nell.transform.position - shot.transform.position).normalized;
            Assert.True(Vector3.Distance(aim, shot.transform.right) < 1e-4f, shot.transform.right.ToString());
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Shoot"));
            Assert.False(flash.activeSelf);
            Assert.True(sounds[1].isPlaying);
        }

        [Fact]
        public void LeoTerminatorAttacksOnlyOnceNellIsInItsAttackRange()
        {
            var scene = new SceneBuilder();
            var leoGo = scene.Obj("LeoTerminator");
            var leo = Body<LeoTerminatorScript>(leoGo);
            var anim = scene.Add<Animator>("LeoAnim", leoGo.transform);
            var range = scene.Add<LeoTerminatorAttackAreaCheckScript>("AttackAreaCheck", leoGo.transform);
            // The range box sits two units left of Leo with size 2, covering x -3 to -1.
            range.transform.localPosition = new Vector3(-2, 0, 0);
            var rangeBox = range.gameObject.AddComponent<BoxCollider2D>();
            rangeBox.isTrigger = true;
            rangeBox.size = new Vector2(2, 2);
            var areas = new[] { scene.Obj("AttackArea0", leoGo.transform, false), scene.Obj("AttackArea1", leoGo.transform, false) };
            var life = scene.Add<IsLifeCheck>("LeoHurtArea", leoGo.transform);
            life.hp = 3;
            var attackSound = leoGo.AddComponent<AudioSource>();
            attackSound.clip = AudioClip.Create("roar", 44100, 1, 44100, false);
            SceneBuilder.With(leo, "anim", anim, "nextAnim", scene.Obj("LeoAnim2", leoGo.transform, false), "rigidbody2D", leoGo.GetComponent<Rigidbody2D>(),
                "attackArea", areas, "IsLifeCheck", life, "leoTerminatorAttackAreaCheckScript", range, "audioAttack", attackSound, "isLeftMove", true);
            scene.Load();

            // The player's hurt zone at x -10 is outside the range, so Leo stays inactive and
            // still.
            var player = Zone("PlayerHurtZone", new Vector3(-10, 0, 0));
            Host.Run(0.5f);
            Assert.False(leo.isActive);
            Assert.Equal(Vector2.zero, leoGo.GetComponent<Rigidbody2D>().velocity);

            // At x -2.5 the zone is inside the range. Within 0.2 s Leo is active, attacking,
            // roaring and halted in x.
            player.transform.position = new Vector3(-2.5f, 0, 0);
            Host.Run(0.2f);

            Assert.True(leo.isActive);
            Assert.True(range.isAttackArea);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Attack"));
            Assert.True(attackSound.isPlaying);
            // The first attack area shows first, and 0.2 s later the second replaces it.
            Assert.True(areas[0].activeSelf);
            Assert.False(areas[1].activeSelf);
            Assert.Equal(0f, leoGo.GetComponent<Rigidbody2D>().velocity.x);
            Host.Run(0.2f);
            Assert.False(areas[0].activeSelf);
            Assert.True(areas[1].activeSelf);
        }

        [Fact]
        public void TrainingDummyCountsEachHitAndChangesItsFanLight()
        {
            var scene = new SceneBuilder();
            var dummyGo = scene.Obj("FakeDummy");
            var dummy = dummyGo.AddComponent<FakeDummyScript>();
            var anim = scene.Add<Animator>("DummyAnim", dummyGo.transform);
            var life = scene.Add<IsLifeCheck>("DummyHurtArea", dummyGo.transform);
            life.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
            var fan = scene.Add<SpriteRenderer>("FanLight", dummyGo.transform, false);
            var light = scene.Add<SpriteRenderer>("Light", dummyGo.transform);
            var lit = SceneBuilder.Sprite("LightOn", 8, 8);
            // isChanged starts true, and each hit raises the change count by one.
            SceneBuilder.With(dummy, "anim", anim, "isLifeCheck", life, "fanLight", fan.gameObject, "isChanged", true,
                "lightSprite", new[] { SceneBuilder.Sprite("LightOff", 8, 8), lit }, "light", light,
                "light2", scene.Add<SpriteRenderer>("Light2", dummyGo.transform, false), "information", scene.Obj("Information", null, false),
                "upSound", dummyGo.AddComponent<AudioSource>());
            scene.Load();
            Host.Frame();
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("DummyIdle"));

            // The sword zone starts far off and is moved onto the dummy once per hit.
            var sword = Zone("NellAttackZone", new Vector3(50, 0, 0));
            void Hit()
            {
                sword.transform.position = Vector3.zero;
                Host.Frame();
                Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("DummyHurt"));
                // After 1.2 s the hurt animation has played out and the dummy is idle and alive
                // again. Moving the zone away ends the overlap so the next Hit counts.
                Host.Run(1.2f);                                 // the hurt animation plays out, the dummy stands up again
                Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("DummyIdle"));
                Assert.True(life.isLife);
                sword.transform.position = new Vector3(50, 0, 0);
                Host.Frame();
            }

            Hit();
            // After the first hit the fan light appears white and the light shows its lit sprite.
            // The second and third hits change the fan colour to the values asserted.
            Assert.Equal(1, dummy.GetChangedNumber());
            Assert.True(fan.gameObject.activeSelf);
            Assert.Same(lit, light.sprite);
            Assert.Equal(Color.white, fan.color);
            Hit();
            Assert.Equal(2, dummy.GetChangedNumber());
            Assert.Equal(new Color(0, 255, 255), fan.color);
            Hit();
            Assert.Equal(3, dummy.GetChangedNumber());
            Assert.Equal(new Color(255, 255, 0), fan.color);
        }

        [Fact]
        public void BullCatchesNellCarriesHerAndLetsHerGoFacingItsWay()
        {
            var scene = new SceneBuilder();
            var bull = scene.Add<StaffEnemyBullScript>("StaffBull");
            // The bull's own script is disabled, so only the catch area acts. The test sets
            // isCatch, isLeftMove and the bull's position by hand.
            bull.enabled = false;
            var catcher = scene.Obj("CatchArea", bull.transform);
            Body<BoxCollider2D>(catcher).isTrigger = true;
            catcher.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            var grip = catcher.AddComponent<StaffBullCatchScript>();
            var nell = scene.Obj("Nell");
            nell.transform.position = new Vector3(0.5f, 0, 0);
            // Nell's hurt zone child starts inside the catch area's trigger.
            scene.Add<BoxCollider2D>("PlayerHurtZone", nell.transform);
            scene.Load();

            // Within 0.05 s Nell is caught and hidden. While caught she follows the bull's
            // position.
            Host.Run(0.05f);
            Assert.True(bull.isCatch);
            Assert.False(nell.activeSelf);
            bull.transform.position = new Vector3(4, 2, 0);
            Host.Frame();
            Assert.Equal(new Vector3(4, 2, 0), nell.transform.position);

            // Releasing while moving left puts Nell 1.5 above the bull, at (4, 3.5), shown again
            // and with her x scale at 1.
            bull.isLeftMove = true;
            bull.isCatch = false;
            Host.Frame();
            Assert.True(nell.activeSelf);
            Assert.Equal(new Vector3(4, 3.5f, 0), nell.transform.position);
            Assert.Equal(1f, nell.transform.localScale.x);
        }

        [Fact]
        public void FallingRocketExplodesOnTheGroundShakingTheCameraAndRumblingThePad()
        {
            var scene = new SceneBuilder();
            var follow = scene.Add<CameraFollow>("Main Camera");
            // Follow is off, so the camera only shakes and does not chase anything.
            follow.isFollow = false;
            follow.gameObject.AddComponent<CameraShakeCheck>();
            scene.Add<GamePadVibrateScript>("GamePadVibrate");
            var rocket = Body<RocketSmasherVerticalScript>(scene.Obj("Rocket"));
            var box = rocket.gameObject.AddComponent<BoxCollider2D>();
            box.isTrigger = true;
            var bang = scene.Obj("Bang", null, false);
            SceneBuilder.With(rocket, "bang", bang, "anim", scene.Obj("Flame"), "audioRocket", scene.Add<AudioSource>("RocketSound"),
                "boomSound", scene.Add<AudioSource>("Boom"), "boxCollider2D", box);
            // The ground's top edge is at y -4.5, and the rocket falls onto it from y 5.
            var ground = scene.Add<BoxCollider2D>("Ground");
            ground.size = new Vector2(20, 1);
            ground.transform.position = new Vector3(0, -5, 0);
            scene.Load();
            Host.Frame();

            rocket.Initialized(new Vector3(0, 5, 0));
            // Frames run for at most one second until the bang shows.
            for (int i = 0; i < 60 && !bang.activeSelf; i++) Host.Frame();
            Assert.True(bang.activeSelf);
            Assert.True(rocket.transform.position.y < -3.5f);
            // On landing the rocket has stopped, its collider is off, the camera shakes and the
            // pad's low motor runs at full.
            Assert.Equal(Vector2.zero, rocket.GetComponent<Rigidbody2D>().velocity);
            Assert.False(box.enabled);
            Assert.True(follow.isShake);
            Assert.Equal(1f, UnityEngine.InputSystem.Gamepad.current.lowFrequencyMotorSpeed);
            // The rumble ends within 0.15 s, and the bang is hidden within a further second.
            Host.Run(0.15f);
            Assert.Equal(0f, UnityEngine.InputSystem.Gamepad.current.lowFrequencyMotorSpeed);
            Host.Run(1f);
            Assert.False(bang.activeSelf);
        }
    }
}
