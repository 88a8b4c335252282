using System;
using System.Linq;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using Xunit;
using static Game.Tests.Stage1_6BossTests;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class BangBossTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each one starts from a reset host and
        /// fresh PlayerPrefs.
        /// </summary>
        public BangBossTests() => Host.Reset();

        // Stage 1-5's boss room: Nell on a ledge above the arena (out of Bang's stomps), the upper floor of
        // parts 1-4 (blown away by part 4's rocket) over the lower floor of parts 5-6 with its red blocks, Bang
        // with his feet, hurt area, drone and shield, the audience mice, the robots, the rockets and lasers of
        // each part, the intro trap and the stage's ending. The stand-in has no contact response: where
        // Bang's own code does not hold him on his floor (idle before the fight, and part 5 under the laser
        // grid) the test does (his body rests unsimulated until the intro hands him the fight; his height is
        // frozen through part 5).
        class Arena
        {
            readonly SceneBuilder s = new SceneBuilder();
            public BossBangActionScript bang;
            public Rigidbody2D body;
            public IsLifeCheck life;
            public Nell_Script nell;
            public CameraShakeCheck shake;
            public TalkBoxGroupScript talk;
            public GameObject sword, appleBox, upperFloor, speedWave, achievement, defeatCtrl, uavAttack, shield;
            public GameObject[] rocketsP2, appleDrops, part4, signsH, lasers;
            public Boss1_5MouseScript[] mice;
            public BangCameraSript drone;
            public AudioSource[] startSounds;
            public GameObject npcGroundX;
            readonly Transform prefabs;

            // Part 1 onwards, a part starts as the one before leaves him: part 6 on the lower floor, the upper one
            // blown away, five stomps ahead.
            public Arena(int part = 0)
            {
                // The root stays inactive, so its children act only as templates and do nothing in
                // the scene themselves.
                prefabs = s.Obj("Prefabs", active: false).transform;
                int ground = LayerMask.NameToLayer("Ground");
                nell = NellTests.Nell(s);
                // The foot check hangs 1.5 below Nell's centre.
                var feet = Trigger(s, "GroundDownCheck", new Vector3(0, -1.5f, 0), nell.transform);
                feet.GetComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.2f);
                var groundDown = feet.AddComponent<GroundDownCheck>();
                groundDown.groundLayer = LayerMask.GetMask("Ground");
                upperFloor = Floor("ColliderTilemapP2", -18.385f, ground);
                Floor("ColliderTilemapP3", -40f, ground);
                var grid = s.Obj("Grid");
                var tilemap = s.Add<Tilemap>("RedBlocks", grid.transform);
                var red = ScriptableObject.CreateInstance<Tile>();
                red.name = "redblock";
                // There are 47 columns by 3 rows (141 tiles), matching the 85 to 131 span of the
                // floors.
                for (int x = 85; x <= 131; x++)
                    for (int y = -45; y <= -43; y++) tilemap.SetTile(new Vector3Int(x, y, 0), red);
                var broken = ScriptableObject.CreateInstance<Tile>();
                broken.name = "redblockbroken";

                var go = s.Obj("Bang");
                // His box is 2.8 tall, so its bottom is 1.4 below this centre: -16.985 - 1.4 =
                // -18.385, the top of the upper floor. Keep the two in step, or he starts in the
                // air or inside the floor.
                go.transform.position = new Vector3(108, -16.985f, 0);
                body = go.AddComponent<Rigidbody2D>();
                body.gravityScale = 3;
                // With part 0 the body stays unsimulated. The first test switches it on only after
                // the intro sets actionNumber to 1.
                body.simulated = part > 0;
                go.AddComponent<BoxCollider2D>().size = new Vector2(1.1f, 2.8f);
                bang = go.AddComponent<BossBangActionScript>();
                // The hurt area is centred on Bang. With hp 3 the full fight takes three strikes:
                // one after part 1, one after part 3, and the last in part 6.
                life = Trigger(s, "BossBangHurtArea", Vector3.zero, go.transform).AddComponent<IsLifeCheck>();
                life.hp = 3;
                var hurt = life.GetComponent<BoxCollider2D>();
                // The hurt area starts closed. The tests expect it enabled only while he is weak.
                hurt.enabled = false;
                drone = s.Add<BangCameraSript>("BangCamera", go.transform);
                drone.transform.localPosition = new Vector3(1.8f, 0.2f, 0);
                drone.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0;
                SceneBuilder.With(drone, "tarObj", go, "anim", drone.gameObject.AddComponent<Animator>());
                var uav = Trigger(s, "UAVProtectionArea", Vector3.zero, go.transform);
                SceneBuilder.With(uav.AddComponent<UAVProtectionAreaScript>(), "areaCollider", uav.GetComponent<BoxCollider2D>(), "hurtCollider", hurt,
                    "attackObj", uavAttack = s.Obj("UAVAttack", active: false), "bossBangActionScript", bang, "targetTransform", drone.transform);

                var audience = s.Add<AudienceMouseGroupScript>("AudienceMouseGroup", active: false);
                var sides = new[] { s.Obj("AudienceLeft", audience.transform), s.Obj("AudienceRight", audience.transform) };
                // The two sides sit 18 on either side of Bang's x 108, at the same height as him.
                sides[0].transform.localPosition = new Vector3(90, -16.985f, 0);
                sides[1].transform.localPosition = new Vector3(126, -16.985f, 0);
                mice = Enumerable.Range(0, 6).Select(i =>
                {
                    var m = s.Add<Boss1_5MouseScript>("AudienceMouse" + i, sides[i / 3].transform);
                    // On the left side the offsets are 0, -1 and -2 (x 90, 89, 88). On the right
                    // they are 0, 1 and 2 (x 126, 127, 128).
                    m.transform.localPosition = new Vector3(i % 3 * (i < 3 ? -1 : 1), 0, 0);
                    m.rigidbody2D = m.gameObject.AddComponent<Rigidbody2D>();
                    m.rigidbody2D.bodyType = RigidbodyType2D.Kinematic;
                    m.boxCollider2D = m.gameObject.AddComponent<BoxCollider2D>();
                    m.isRight = i < 3;
                    m.groundLayer = LayerMask.GetMask("Ground");
                    return SceneBuilder.With(m, "animator", s.Add<Animator>("MouseAnim", m.transform), "apple", s.Add<Animator>("AppleAnim", m.transform),
                        "appleObject", s.Obj("Apple", prefabs));
                }).ToArray();
                SceneBuilder.With(audience, "leftGroup", mice.Take(3).Select(m => m.gameObject).ToArray(), "rightGroup", mice.Skip(3).Select(m => m.gameObject).ToArray());

                var robots = Enumerable.Range(0, 9).Select(i =>
                {
                    var r = s.Add<AI_RobotScript>("Robot" + i);
                    // At x 140 the robots start beyond the floors' right edge at 131.
                    r.transform.position = new Vector3(140, -16.985f, 0);
                    r.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
                    r.groundLayer = LayerMask.GetMask("Ground");
                    // Robots 0, 3 and 6 are red: three of the nine.
                    return SceneBuilder.With(r, "animator", s.Add<Animator>("RobotAnim", r.transform), "boxCollider2D", r.gameObject.AddComponent<BoxCollider2D>(),
                        "isRed", i % 3 == 0, "bomb", Bomb(), "fireExplosion", s.Obj("FireExplosion", prefabs), "fireBall", s.Obj("FireBall", prefabs),
                        "explosionSound", s.Obj("RobotBoomSound", prefabs)).gameObject;
                }).ToArray();
                var robotMaker = SceneBuilder.With(s.Add<AI_RobotCreateScript>("AI_RobotCreate"), "robot", robots);

                // This sits 1.4 below his centre, at the bottom edge of his box, so it touches
                // whichever floor he stands on.
                var onGround = Trigger(s, "BangIsOnGround", new Vector3(0, -1.4f, 0), go.transform);
                onGround.GetComponent<BoxCollider2D>().size = new Vector2(1f, 0.2f);
                SceneBuilder.With(onGround.AddComponent<BangIsOnGroundScript>(), "tile", broken, "tilemap", tilemap, "mouseGroup", mice.Select(m => m.gameObject).ToArray(),
                    "aI_RobotCreateScript", robotMaker, "redbolck", s.Obj("RedBlock", prefabs)).bossBangActionScript = bang;

                var wave = s.Add<BangWaveScript>("BangWave", prefabs);
                SceneBuilder.With(wave, "waveLeft", Kinematic("WaveLeft", wave.transform), "waveRight", Kinematic("WaveRight", wave.transform));

                shake = s.Add<CameraShakeCheck>("CameraShake");
                var follow = shake.gameObject.AddComponent<CameraFollow>();
                follow.camera = s.Obj("FollowedCamera");
                follow.player = nell.transform;
                // The follow bounds span x 0 to 200 and y -60 to 0. Part 2 lowers the top bound to
                // -22.
                follow.maxXAndY = new Vector2(200, 0);
                follow.mixXAndY = new Vector2(0, -60);
                var camera = s.Add<ProCamera2D>("Camera");
                camera.HorizontalFollowSmoothness = 0;
                camera.AddCameraTarget(nell.transform, targetOffset: new Vector2(10, 0));   // the boss room frames the arena ahead of her
                // There are four empty rooms.
                camera.gameObject.AddComponent<ProCamera2DRooms>().Rooms.AddRange(Enumerable.Range(0, 4).Select(i => new Room()));
                camera.gameObject.AddComponent<ProCamera2DNumericBoundaries>();

                talk = TalkBox(s);
                appleBox = Kinematic("AppleBox", null, false);
                // Only the last of the eight starts active.
                rocketsP2 = Enumerable.Range(0, 8).Select(i => s.Obj("RocketP2_" + i, active: i == 7)).ToArray();
                // This one already falls at 10 per second from y -14, with no gravity acting on
                // it.
                Falling(rocketsP2[4], -14);
                // The first three drops start active and the fourth starts off. The first test
                // expects the fourth to show up by part 3.
                appleDrops = Enumerable.Range(0, 4).Select(i => Kinematic("AppleBoxDrop" + i, null, i < 3)).ToArray();
                // They are switched to dynamic with zero gravity, so they do not fall by
                // themselves.
                foreach (var d in appleDrops) d.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
                foreach (var d in appleDrops) d.GetComponent<Rigidbody2D>().gravityScale = 0;
                // Slot 3 is the upper floor itself, so when part 4 clears its objects the floor
                // goes with them. The first test asserts upperFloor inactive afterwards.
                part4 = Enumerable.Range(0, 6).Select(i => i == 3 ? upperFloor : s.Obj("Part4Object" + i, active: false)).ToArray();
                Falling(part4[1], -40);
                signsH = Enumerable.Range(0, 6).Select(i => Sign("WarnningSignH" + i)).ToArray();
                lasers = Enumerable.Range(0, 6).Select(i =>
                {
                    var l = s.Add<LazerShooterFireScript>("LazerShooter" + i);
                    l.gameObject.AddComponent<Animator>();
                    // Only the first shooter gets a sound; the part 5 check reads it from
                    // lasers[0].
                    if (i == 0) Sound(s, "LazerSound").transform.SetParent(l.transform, false);
                    return l.gameObject;
                }).ToArray();
                // The stage music is at full volume and the boss music at 0.
                var bgm = new[] { Bgm("StageBGM", 1), Bgm("BossBGM", 0) };
                var stage = SceneBuilder.With(s.Add<StageSystemScript1_5>("StageSystem1_5"), "fade", SceneBuilder.With(s.Add<FadeInOutScript>("Fade"), "animNew", s.Add<Animator>("FadeAnim")));
                stage.stageClearText = Enumerable.Range(0, 2).Select(i => SceneBuilder.With(s.Add<StageClearTextScript>("StageClearText" + i),
                    "image", s.Add<Image>("StageClearImage" + i), "particle", s.Obj("Particle" + i, active: false), "sound", Sound(s, "ClearTextSound" + i))).ToArray();
                achievement = s.Obj("Achievement1_9Popup", active: false);
                // actionNumber starts the fight at the requested part.
                SceneBuilder.With(bang, "actionNumber", part, "rigidbody2D", body, "anim", s.Add<Animator>("BangAnim", go.transform), "lifeCheck", life,
                    "deadArea", Trigger(s, "DeadArea", new Vector3(0, -1f, 0), go.transform).GetComponent<BoxCollider2D>(), "bangHurtArea", hurt,
                    "boxCollider2D", go.GetComponent<BoxCollider2D>(), "playerRigidbody2D", nell.GetComponent<Rigidbody2D>(), "groundLayer", (LayerMask)LayerMask.GetMask("Ground"),
                    "cameraShakeCheck", shake, "cameraFollow", follow, "rocketP2Group", rocketsP2, "bangSound", Sound(s, "BangSound"), "weakSound", Sound(s, "WeakSound"),
                    "bangwave", wave.gameObject, "superBangWave", s.Obj("SuperBangWave", prefabs), "appleBox", appleBox, "speedWave", speedWave = s.Obj("SpeedWave", go.transform, false),
                    "explosionEffectAppleBox", s.Obj("AppleBoxExplosion", prefabs), "explosionSound", Sound(s, "ExplosionSound"), "woodPrice", s.Obj("WoodPiece", prefabs),
                    "appleBoxDrop", appleDrops, "missileCtrlAnim", Objs("MissileCtrl", 2), "dangerMark", Objs("DangerMark", 2), "weaponV4", Objs("WeaponV4_", 2),
                    "weaponV4HurtCollider", Objs("WeaponV4Hurt", 2), "rocketPart4", Objs("RocketPart4_", 3), "aimPart4", Objs("AimPart4_", 3), "part4Object", part4,
                    "soundBGM", bgm, "part5background", Objs("Part5Background", 2), "lazerPart5", lasers, "electricWave", s.Obj("ElectricWave", active: false),
                    "groundDownCheck", groundDown, "bangRocket", Rocket(), "rocketLauncherEffect", Sound(s, "RocketLauncher"), "alertSound", Sound(s, "Alert"),
                    "stagerClearSound", Sound(s, "StageClear"), "stageSystemScript1_5", stage, "littleMouseGameObjectGroup", audience.gameObject,
                    "jumpUp", s.Obj("JumpUpShadow", prefabs), "jumpDown", s.Obj("JumpDownShadow", prefabs), "shadowSound", Sound(s, "ShadowSound"),
                    "goldBang", s.Add<SpriteRenderer>("GoldBang", active: false).gameObject, "lazerShooterGroups", s.Obj("LazerShooterGroups", prefabs),
                    "sheildAnim", shield = s.Obj("Shield", go.transform, false), "sheildSound1", Sound(s, "ShieldSound"), "WarnningSignH", signsH,
                    "WarnningSignW", new[] { Sign("WarnningSignW0"), Sign("WarnningSignW1") }, "talkBoxGroupScript", talk,
                    "achievement1_9", SceneBuilder.With(s.Add<Achievement1_9>("Achievement1_9"), "achievementObj", achievement),
                    "playerHurtArea", nell.hurtArea, "bangCamera", drone.gameObject, "BossDefeatAfterDestoryCtrl", defeatCtrl = s.Obj("BossDefeatAfterDestoryCtrl", active: false),
                    "npcGround", s.Obj("NPCGround"), "npcGroundX", npcGroundX = s.Obj("NPCGroundX", active: false), "proCamera2D", camera,
                    "writeBG", s.Add<Image>("WriteBG"), "cloudBoomSound", Sound(s, "CloudBoom"));

                s.Add<GamePadVibrateScript>("GamePadVibrate");
                startSounds = new[] { Sound(s, "BossIntroSound"), Sound(s, "BossIntroBGM") };
                // The trap stands where Nell is placed, so she is inside it as soon as the scene
                // loads and the intro starts without any input.
                var trap = Trigger(s, "BossTrap", new Vector3(97, 21.5f, 0));
                SceneBuilder.With(trap.AddComponent<TrapScript>(), "actionCode", "Boss1-1", "target", new[] { nell.gameObject, camera.gameObject, null,
                    s.Obj("BossRoomWall", active: false), s.Obj("BangTalk", active: false), s.Obj("BossRoomLock", active: false), go, startSounds[0].gameObject, startSounds[1].gameObject });
                // The sword waits at y 60, above the ledge and the arena, so it touches nothing
                // until Strike moves it.
                sword = Trigger(s, "NellAttackZone", new Vector3(0, 60, 0), body: true);
                s.Load();
                var ledge = GameObject.Find("Floor");                             // Nell's own floor, lifted above the arena
                ledge.transform.position = new Vector3(100, 20, 0);
                nell.transform.position = new Vector3(97, 21.5f, 0);
                // Parts below 6 keep him on the upper floor and at his default attackTime.
                if (part < 6) return;
                upperFloor.SetActive(false);
                // On the lower floor: -38.6 - 1.4 = -40, the top of the lower floor.
                bang.transform.position = new Vector3(108, -38.6f, 0);
                bang.attackTime = 0.1f;
            }

            /// <summary>
            /// The box is 10 tall and centred 5 below the given top, so its upper surface sits
            /// exactly at `top`. With width 46 around x 108 it spans x 85 to 131, the same columns
            /// as the red blocks.
            /// </summary>
            GameObject Floor(string name, float top, int layer)
            {
                var f = s.Add<BoxCollider2D>(name);
                f.size = new Vector2(46, 10);
                f.transform.position = new Vector3(108, top - 5, 0);
                f.gameObject.layer = layer;
                return f.gameObject;
            }

            GameObject Kinematic(string name, Transform parent, bool active = true)
            {
                var go = s.Obj(name, parent, active);
                go.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
                return go;
            }

            void Falling(GameObject go, float fromY)
            {
                go.transform.position = new Vector3(108, fromY, 0);
                go.AddComponent<Rigidbody2D>().gravityScale = 0;
                go.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -10);
            }

            GameObject[] Objs(string name, int n) => Enumerable.Range(0, n).Select(i => s.Obj(name + i, active: false)).ToArray();

            GameObject Sign(string name)
            {
                var sign = s.Add<SpriteRenderer>(name);
                // Parked far above the arena until part 5 moves them. The first test waits for x
                // 94 and later sees them back at 0.
                sign.transform.position = new Vector3(0, 100, 0);
                sign.gameObject.AddComponent<WarnningSignFlash>();
                return sign.gameObject;
            }

            BGMVolumeCtrlScript Bgm(string name, float volume)
            {
                var bgm = Sound(s, name).gameObject.AddComponent<BGMVolumeCtrlScript>();
                bgm.adjustVolume = volume;
                return bgm;
            }

            GameObject Bomb()
            {
                var bomb = s.Obj("Bomb", prefabs);
                bomb.AddComponent<Rigidbody2D>();
                SceneBuilder.With(bomb.AddComponent<AI_BombScript>(), "explosion", s.Obj("BombExplosion", prefabs), "explosionSound", s.Obj("BombSound", prefabs));
                return bomb;
            }

            // Bang's rocket: it rises, locks onto Nell's place below and falls; its explosion and weak-point check ride on it.
            GameObject Rocket()
            {
                var rocket = Trigger(s, "BangRocket", Vector3.zero, prefabs);
                rocket.AddComponent<Rigidbody2D>().gravityScale = 0;
                rocket.GetComponent<BoxCollider2D>().enabled = false;
                var aim = s.Obj("AimTarget", prefabs, false);
                aim.AddComponent<Animator>();
                SceneBuilder.With(rocket.AddComponent<BangRocket>(), "aimTarget", aim, "rocket", s.Obj("RocketBody", rocket.transform),
                    "explosion", s.Obj("RocketExplosion", rocket.transform, false));
                rocket.AddComponent<BangRocketWeakScript>();
                return rocket;
            }

            // Nell's sword swung into Bang's hurt area, then drawn back.
            public void Strike()
            {
                sword.transform.position = life.transform.position;
                // 0.05 s is about three frames at the rate RunUntil assumes, enough for the
                // trigger contact to register before the sword is drawn back.
                Host.Run(0.05f);
                sword.transform.position = new Vector3(0, 60, 0);
            }
        }

        static void RunUntil(Func<bool> done, float seconds)
        {
            // Frames are counted at 60 per second, so 12 seconds allows up to 720 frames. The loop
            // stops at the first frame where done holds, and runs no frame if it holds already.
            // The closing assert fails the test on a timeout.
            for (int i = 0; i < seconds * 60 && !done(); i++) Host.Frame();
            Assert.True(done());
        }

        /// <summary>
        /// FindObjectsOfType skips inactive objects, so templates under the inactive Prefabs root
        /// and anything switched off are never counted. Instantiated copies carry the "(Clone)"
        /// suffix.
        /// </summary>
        static int Count(string name) => Object.FindObjectsOfType<Transform>().Count(t => t.name == name);

        [Fact]
        public void BangFightRunsItsPartsFromTheIntroToHisDefeatAndTheStageEnding()
        {
            // The talk flags for parts 1 to 3 are set, so no talk box stops the fight.
            foreach (var part in new[] { 1, 2, 3 }) PlayerPrefs.SetInt("BangTalkBoxPart" + part, 1);   // a retry: the talks were read
            var a = new Arena();
            var bang = a.bang;

            RunUntil(() => bang.actionNumber == 1, 4);                         // the intro trap hands him the fight
            // She started at x 97.
            Assert.InRange(a.nell.transform.position.x, 98f, 98.5f);            // she walked in up to the mark
            Assert.True(a.startSounds.All(x => x.isPlaying));
            // Until now the test held him still; from here his own code and gravity move him.
            a.body.simulated = true;
            RunUntil(() => !bang.isOnGround, 1);
            RunUntil(() => bang.isOnGround, 3);
            Assert.True(a.shake.shakeTime > 0);                                 // his stomp shakes the camera
            Assert.True(a.mice.All(m => m.isOnGround));
            RunUntil(() => bang.isWeak, 12);                                    // after five stomps he tires
            Assert.All(a.mice, m => Assert.True(m.rigidbody2D.velocity.y >= 10)); // the last one threw the audience up
            Assert.Equal(2, Count("Apple(Clone)"));
            Assert.True(a.life.GetComponent<BoxCollider2D>().enabled);
            Assert.False(a.drone.isEnable);

            a.Strike();
            Assert.Equal(2f, a.life.hp);
            RunUntil(() => bang.actionNumber == 2, 3);                         // knocked up: part 2, missiles and rockets
            RunUntil(() => a.rocketsP2[4].activeSelf, 11);
            // Assert.False on a Unity object is also true once it is destroyed. The same reading
            // applies to the later rocket checks and to Bang at the end.
            Assert.False(a.rocketsP2[1]);
            RunUntil(() => Time.timeScale < 1, 2);
            Assert.True(a.rocketsP2[6].activeSelf);
            RunUntil(() => bang.actionNumber == 3, 8);
            Assert.False(a.rocketsP2[3]);
            Assert.False(a.rocketsP2[5]);
            Assert.Equal(1f, Time.timeScale);
            Assert.True(a.appleDrops[3].activeSelf);
            // The follow bound started at y 0.
            Assert.Equal(-22f, a.shake.GetComponent<CameraFollow>().maxXAndY.y);

            RunUntil(() => Count("BangWave(Clone)") > 0, 12);                  // part 3: stomps send waves along the floor
            Assert.Equal(-27f, GameObject.Find("BangWave(Clone)").transform.position.y);
            RunUntil(() => a.appleBox.activeSelf, 12);                          // the last one drops the apple box and makes the robots jump
            Assert.Contains(a.appleBox.transform.position.x, new[] { 96f, 120f });
            Assert.True(Count("Bomb(Clone)") > 0);
            RunUntil(() => a.speedWave.activeSelf, 5);                          // he runs into the box
            RunUntil(() => !a.appleBox.activeSelf, 3);
            Assert.Equal(1, Count("AppleBoxExplosion(Clone)"));
            RunUntil(() => Count("BombExplosion(Clone)") > 0, 3);
            RunUntil(() => a.life.GetComponent<BoxCollider2D>().enabled, 3);
            a.Strike();
            RunUntil(() => bang.actionNumber == 4, 3);

            RunUntil(() => bang.isPushMissile, 6);                             // part 4: danger marks, then the weapons sweep
            Assert.True(bang.dangerMark.Count(m => m.activeSelf) == 1);
            RunUntil(() => a.part4[2].activeSelf, 12);                          // the big rocket blows the floor away
            Assert.All(bang.weaponV4, w => Assert.True(w.activeSelf));
            Assert.False(a.upperFloor.activeSelf);
            RunUntil(() => bang.actionNumber == 5, 10);
            a.body.constraints = RigidbodyConstraints2D.FreezePositionY;

            RunUntil(() => a.signsH[0].transform.position.x == 94f, 3);        // part 5: the laser grid after its warning signs
            Assert.True(a.signsH[0].GetComponent<SpriteRenderer>().enabled);
            Host.Run(0.15f);
            Assert.False(a.signsH[0].GetComponent<SpriteRenderer>().enabled);  // flashing
            Assert.False(a.lasers[0].GetComponent<LazerShooterFireScript>().isFire);
            RunUntil(() => a.lasers[0].GetComponent<LazerShooterFireScript>().isFire, 2);
            Assert.Equal(0f, a.signsH[0].transform.position.x);
            Assert.True(a.lasers[0].GetComponentInChildren<AudioSource>().isPlaying);
            RunUntil(() => bang.actionNumber == 6, 14);
            a.body.constraints = RigidbodyConstraints2D.None;

            RunUntil(() => Count("BangRocket(Clone)") > 0, 12);                 // part 6: stomps on red blocks, then rockets aimed at Nell
            Assert.True(Count("RedBlock(Clone)") > 0);
            RunUntil(() => bang.isWeak, 9);                                     // one falls on him: his weak point is open
            // While he is weak his JumpCount reads -9. After he recovers it reads 4, as the other
            // tests show.
            Assert.Equal(-9, bang.JumpCount);
            a.Strike();
            Assert.False(a.life.isLife);
            Host.Frame();
            Assert.Equal(7, bang.actionNumber);
            Assert.True(a.achievement.activeSelf);
            Assert.True(a.defeatCtrl.activeSelf);
            Assert.False(a.nell.isCanCtrlMoveSys);

            Host.Run(14.2f);                                                    // the clear jingle, the texts, the fade and the way on
            Assert.Equal(1, PlayerPrefs.GetInt("StageClear1-5"));
            // After the ending's time has passed, Bang himself reads as destroyed.
            Assert.False(bang);
            Assert.True(a.npcGroundX.activeSelf);
            Assert.Equal(RigidbodyConstraints2D.FreezeAll, a.nell.GetComponent<Rigidbody2D>().constraints);
        }

        [Fact]
        public void NellsAttackHurtsBangOnlyInHisFiveSecondWeakStateElseHisDroneStrikesBack()
        {
            var a = new Arena(part: 1);
            RunUntil(() => !a.bang.isOnGround, 1);
            a.Strike();
            Assert.Equal(3f, a.life.hp);
            Assert.True(a.uavAttack.activeSelf);
            Assert.True(a.drone.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("BangCameraFire"));

            RunUntil(() => a.bang.isWeak, 12);
            float weakAt = Time.time;
            // Checks at 4.9 and 5.1 seconds bracket the five-second weak state with about six
            // frames of margin on each side.
            RunUntil(() => Time.time > weakAt + 4.9f, 5);
            Assert.True(a.bang.isWeak);
            RunUntil(() => Time.time > weakAt + 5.1f, 1);
            Assert.False(a.bang.isWeak);                                         // he recovers and stomps again
            Assert.Equal(4, a.bang.JumpCount);
            Assert.True(a.drone.isEnable);
            Assert.False(a.life.GetComponent<BoxCollider2D>().enabled);
            a.Strike();
            Assert.Equal(3f, a.life.hp);
            Assert.Equal(1, a.bang.actionNumber);
        }

        [Fact]
        public void OnTheFirstFightBangsTalksHoldItAndItGoesOnOnceEachIsRead()
        {
            var a = new Arena(part: 1);
            RunUntil(() => a.bang.isWeak, 12);
            a.Strike();
            RunUntil(() => a.talk.isShow, 20);                                   // after part 2's rocket, before part 3
            Assert.Equal("Text1-5-P2_1A", a.talk.readNumber);
            Assert.Equal(1, PlayerPrefs.GetInt("BangTalkBoxPart2"));
            Host.Run(2f);
            Assert.Equal(2, a.bang.actionNumber);
            Assert.False(a.nell.isCanCtrlMoveSys);
            Assert.False(a.nell.hurtArea.enabled);                                // Nell cannot be hurt while they talk
            // Facing is read from the sign of her x scale: -1 when he is to her right, 1 when he
            // is to her left.
            Assert.Equal(a.nell.transform.position.x < a.bang.transform.position.x ? -1f : 1f, a.nell.transform.localScale.x);   // she faces him
            // Each talk takes two reads to move on; the fight resumes on the frame after the
            // second one.
            a.talk.ReadButtonCheck(a.talk.readNumber);                           // Nell reads on (Action on the read button)
            a.talk.ReadButtonCheck(a.talk.readNumber);
            Host.Frame();
            Assert.Equal(3, a.bang.actionNumber);
            Assert.True(a.nell.isCanCtrlMoveSys);
            Host.Run(2.1f);
            Assert.True(a.nell.hurtArea.enabled);

            RunUntil(() => a.life.GetComponent<BoxCollider2D>().enabled, 25);
            a.Strike();
            RunUntil(() => a.talk.isShow, 25);                                   // after part 4's rocket, before part 5
            Assert.Equal("Text1-5-P3_1A", a.talk.readNumber);
            a.talk.ReadButtonCheck(a.talk.readNumber);
            Assert.False(a.shield.activeSelf);
            a.talk.ReadButtonCheck(a.talk.readNumber);
            Host.Run(0.2f);
            // The shield is checked 0.2 s after the second read.
            Assert.True(a.shield.activeSelf);                                    // "I can use this good thing!": his shield goes up
            Assert.True(a.drone.GetComponent<BangCameraSript>().isFly);
            Assert.Equal(4, a.bang.actionNumber);
            a.talk.ReadButtonCheck(a.talk.readNumber);
            a.talk.ReadButtonCheck(a.talk.readNumber);
            Host.Frame();
            Assert.Equal(5, a.bang.actionNumber);
        }

        [Fact]
        public void InPartSixBangStompsWhereNellLastStoodAndOnlyARocketOnHimOpensHisWeakPointForFiveSeconds()
        {
            var a = new Arena(part: 6);
            // Waiting until he is airborne on this stomp means he has already chosen his target
            // before Nell moves.
            RunUntil(() => a.bang.JumpCount == 4 && !a.bang.isOnGround, 1);
            a.nell.transform.position = new Vector3(115, 30, 0);                 // she jumps up: he still aims where she stood
            RunUntil(() => a.bang.isOnGround, 3);
            // He lands near x 97, where she stood when he took off, not under her new place at x
            // 115.
            Assert.InRange(a.bang.transform.position.x, 97f, 99f);
            a.nell.transform.position = new Vector3(97, 21.5f, 0);
            RunUntil(() => Count("RedBlock(Clone)") > 0, 3);                      // the red block his stomp cracked falls out as he jumps off

            RunUntil(() => a.bang.isFireWeapon, 12);                            // he takes out his launcher: a rocket and the laser shooters
            Assert.Equal(1, Count("BangRocket(Clone)"));
            Assert.Equal(1, Count("LazerShooterGroups(Clone)"));
            RunUntil(() => Count("BangRocket(Clone)") == 2, 1);
            RunUntil(() => a.bang.isWeak, 7);                                    // the first, aimed where Nell stands, falls on him
            Assert.Equal(1, Count("BangRocket(Clone)"));
            Assert.False(a.shield.activeSelf);
            float weakAt = Time.time;
            RunUntil(() => Count("BangRocket(Clone)") == 0, 1);                  // the second lands on him too: it changes nothing
            // Both explosions are above his position: each rocket came down on him.
            Assert.Equal(2, Object.FindObjectsOfType<Transform>().Count(t => t.name == "RocketExplosion" && t.position.y > a.bang.transform.position.y));
            Assert.Equal(-9, a.bang.JumpCount);
            RunUntil(() => Time.time > weakAt + 4.9f, 5);
            Assert.True(a.bang.isWeak);
            RunUntil(() => Time.time > weakAt + 5.1f, 1);
            Assert.False(a.bang.isWeak);
            Assert.True(a.shield.activeSelf);
            Assert.Equal(4, a.bang.JumpCount);
        }

        [Fact]
        public void AtHpZeroBangFallsAtOnceButTheEndingWaitsForNellToLand()
        {
            var a = new Arena(part: 6);
            // With hp 1, a single strike ends the fight.
            a.life.hp = 1;
            RunUntil(() => a.bang.isWeak, 30);
            // y 30 keeps her off the ledge, which stands at y 20, so she is in the air when the
            // strike lands.
            a.nell.transform.position = new Vector3(97, 30, 0);
            Host.Frame();
            a.Strike();
            Assert.Equal(0f, a.life.hp);
            Host.Run(0.5f);
            Assert.Equal(7, a.bang.actionNumber);
            Assert.True(a.bang.anim.GetCurrentAnimatorStateInfo(0).IsName("Defeat"));
            Assert.False(a.defeatCtrl.activeSelf);
            // Putting her back on the ledge is what lets the ending go on.
            a.nell.transform.position = new Vector3(97, 21.5f, 0);
            Host.Run(0.1f);
            Assert.True(a.defeatCtrl.activeSelf);
            Assert.False(a.nell.isCanCtrlJumpSys);
        }
    }
}
