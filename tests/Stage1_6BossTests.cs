/*
 * Plays the stage 1-6 boss encounters on a timeline and checks their state at set moments: the
 * Cyber Dragon fight from trigger to explosion, Big Dog's ten shots and ammo gauge, Leo's defeat
 * and the big laser beams. Room wires the dragon's whole arena once per test; TalkBox, Sound,
 * Shake and Trigger are helpers the other tests share. Each test loads its scene, then advances
 * time with Host.Run in steps whose running sums are the moments asserted, reading hp, action
 * numbers, active flags, animator states, sounds and saved preferences.
 */
using System.Linq;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class Stage1_6BossTests
    {
        public Stage1_6BossTests() => Host.Reset();

        // The Cyber Dragon's room: Nell (her script idle; only her place and flags are read) walking in, the
        // trigger that starts the fight, the dragon rising under the floor, three energy catchers with their
        // absorb areas (the first in the line of the thunderbolt in the dragon's mouth), its weak spot to the
        // right, and the stage music.
        class Room
        {
            readonly SceneBuilder s = new SceneBuilder();
            public Nell_Script nell;
            public CyberDragon1_6Script dragon;
            public EnegyCatcherScript[] catchers;
            public GameObject thunderbolt, destroyEffect;
            public GameObject[] cubes;
            public AudioSource bossBGM, stageBGM, chargedFire, defeatSound;
            public AudioSource[] thunderSounds;

            public Room()
            {
                // Children of this inactive parent are templates; copies made from them appear
                // under "(Clone)" names that the tests look up, such as BoltHit(Clone) and
                // DefeatExplosion(Clone).
                var prefabs = s.Obj("Prefabs", active: false).transform;
                nell = s.Add<Nell_Script>("Nell");
                nell.enabled = false;
                nell.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
                Shake(s);
                var shakeCheck = s.Add<CameraShakeCheck>("Camera");
                // The camera carries the shake checker with a follow script that is present but
                // disabled.
                shakeCheck.gameObject.AddComponent<CameraFollow>().enabled = false;
                var rising = s.Obj("CyberDragonAnim");
                // The rising animation starts 20 units down, below the floor.
                rising.transform.localPosition = new Vector3(0, -20, 0);
                dragon = s.Add<CyberDragon1_6Script>("CyberDragon");
                dragon.transform.position = new Vector3(310, -1.87f, 0);
                destroyEffect = s.Obj("CyberDragonDestory", dragon.transform, false);
                SceneBuilder.With(destroyEffect.AddComponent<CyberDragonDestoryScript>(),
                    "defeatExplosionEffect", s.Obj("DefeatExplosion", prefabs), "audioSource", new[] { defeatSound = Sound(s, "DefeatSound") });
                var hurt = Trigger(s, "DragonHurtArea", new Vector3(310, 0, 0));
                Host.Set(hurt.AddComponent<DragonHurtArea1_6Script>(), "cyberDragon", dragon);

                var bolt = s.Obj("Bolt", prefabs);
                bolt.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
                var area = Trigger(s, "BoltAttaceArea", Vector3.zero, bolt.transform);
                Host.Set(area.AddComponent<BoltAttaceArea1_6Script>(), "hitEffect", s.Obj("BoltHit", prefabs));
                catchers = Enumerable.Range(0, 3).Select(i =>
                {
                    var c = s.Add<EnegyCatcherScript>("EnegyCatcher" + i);
                    // The catchers stand at x 300, at y 0, 4 and 8.
                    c.transform.position = new Vector3(300, 4 * i, 0);
                    Trigger(s, "AbsorbArea", Vector3.zero, c.transform);
                    return SceneBuilder.With(c, "thunderredSign", s.Obj("ThunderredSign", c.transform, false),
                        "animator", s.Add<Animator>("CatcherAnim", c.transform), "bolt", bolt);
                }).ToArray();

                // Local (-2.82, 1.87, -1) under the dragon at (310, -1.87) puts the bolt at world
                // (307.18, 0), level with catcher 0 at y 0 and 7.18 to its right. It starts
                // inactive; active means the dragon is thundering.
                thunderbolt = Trigger(s, "Thunderbolt", new Vector3(-2.820007f, 1.87f, -1), dragon.transform, body: true, active: false);
                // Index 0 is the ordinary thunder and index 1 the last one, which plays at the
                // dragon's last hp.
                thunderSounds = new[] { Sound(s, "Thunder"), Sound(s, "LastThunder") };
                SceneBuilder.With(thunderbolt.AddComponent<CyberDragonThunderboltScript>(), "ThunderBoltFlash", s.Obj("ThunderBoltFlash", prefabs),
                    "soundEffect", thunderSounds, "cyberDragon1_6Script", dragon, "chargedFireSound", chargedFire = Sound(s, "ChargedFire"));

                // Sixty-second clips keep both pieces of music playing through the longest test.
                bossBGM = Sound(s, "BossBGM", 60);
                stageBGM = Sound(s, "BGM", 60);
                stageBGM.gameObject.AddComponent<BGMVolumeCtrlScript>();
                // Music on at full volume; after the win the stage music is checked to be back at
                // exactly 1.
                PlayerPrefs.SetInt("VolumeSilence", 1);
                PlayerPrefs.SetFloat("Volume", 1);
                // Six floor cubes, the even ones active; the dragon's rise flips every one.
                // actionNumber starts at -1, reads 0 while the dragon rises and 1 once the fight
                // starts.
                var trigger = SceneBuilder.With(s.Add<CyberDragonBossTrigger1_6Script>("BossTrigger"), "nell_Script", nell,
                    "cameraShakeCheck", shakeCheck, "cyberDragonAnim", rising, "cubeGround", cubes = Enumerable.Range(0, 6).Select(i => s.Obj("CubeGround" + i, active: i % 2 == 0)).ToArray(),
                    "shakeSound", Sound(s, "ShakeSound"), "explosionSound", new[] { Sound(s, "Boom0"), Sound(s, "Boom1"), Sound(s, "Boom2") },
                    "bossBGM", bossBGM, "bgmObj", s.Obj("BGMVolume"), "gate", s.Obj("Gate"), "actionNumber", -1, "cyberDragon1_6Script", dragon,
                    "button", s.Obj("Button"), "thunderredGroup", catchers.Select(c => c.gameObject).ToArray(), "settingPanle", s.Obj("SettingPanel"));
                // The dragon's own references are set last because the trigger script has to exist
                // first.
                SceneBuilder.With(dragon, "thunderbolt", thunderbolt, "cyberDragonDestory", destroyEffect,
                    "cyberDragonBossTrigger1_6Script", trigger);
                s.Load();
                // The stage music plays before the first frame so its fade to 0 at the fight's
                // start can be checked.
                stageBGM.Play();
                Host.Frame();
            }
        }

        // The talk box's data as the UI holds it, kept inactive: the bosses only open lines on it and read it back.
        internal static TalkBoxGroupScript TalkBox(SceneBuilder s)
        {
            // The box is created inactive, with 31 Nell faces and 8 Bang faces as children.
            var box = s.Add<TalkBoxGroupScript>("TalkBoxGroup", active: false);
            // The Leo and sound-only arrays share one empty array; text is both its own field and
            // textGroup[0].
            box.nellImage = Enumerable.Range(0, 31).Select(i => s.Obj("NellImage" + i, box.transform)).ToArray();
            box.bangImage = Enumerable.Range(0, 8).Select(i => s.Obj("BangImage" + i, box.transform)).ToArray();
            box.leoImage = box.soundOnlyImage = new GameObject[0];
            box.text = s.Add<Text>("Text", box.transform);
            box.textGroup = new[] { box.text, s.Add<Text>("TextNoImage", box.transform) };
            box.imageGround = s.Obj("Image (2)", box.transform);
            box.faceGround = s.Obj("NellFaceGroup", box.transform);
            box.readButton = s.Obj("ReadButton", box.transform);
            box.targetObj = new[] { s.Obj("TalkTarget0"), s.Obj("TalkTarget1") };
            return box;
        }

        /// <summary>
        /// seconds × 44100 samples at 44100 Hz give a clip of that many seconds: one by default, 60
        /// for music.
        /// </summary>
        internal static AudioSource Sound(SceneBuilder s, string name, int seconds = 1)
        {
            var a = s.Add<AudioSource>(name);
            a.clip = AudioClip.Create(name, 44100 * seconds, 1, 44100, false);
            return a;
        }

        /// <summary>
        /// Two shake presets, the second lasting one second.
        /// </summary>
        internal static void Shake(SceneBuilder s)
            => s.Add<ProCamera2DShake>("Shake").ShakePresets.AddRange(new[] { new ShakePreset(), new ShakePreset { Duration = 1f } });

        // A trigger box (with a kinematic body if asked) that the physics stand-in reports overlaps of.
        internal static GameObject Trigger(SceneBuilder s, string name, Vector3 at, Transform parent = null, bool body = false, bool active = true)
        {
            // The position is local to the parent, and an inactive trigger, like the thunderbolt,
            // starts hidden.
            var go = s.Obj(name, parent, active);
            go.transform.localPosition = at;
            if (body) go.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            go.AddComponent<BoxCollider2D>().isTrigger = true;
            return go;
        }

        [Fact]
        public void DragonFightStartsAndAThunderboltChargesACatcherWhoseBoltHitsTheWeakSpot()
        {
            var r = new Room();
            // Walking Nell to x 270 starts the fight: one frame later her movement control is off.
            r.nell.transform.position = new Vector3(270, 0, 0);
            Host.Frame();
            Assert.False(r.nell.isCanCtrlMoveSys);
            // At 5.5 s the dragon is still rising, the floor has broken and the catchers' signs
            // are off; at 6.1 s the fight begins, control returns, the boss music plays and the
            // signs light.
            Host.Run(5.5f);
            Assert.Equal(0, r.dragon.actionNumber);                              // still rising through the floor
            Assert.Equal(new[] { false, true, false, true, false, true }, r.cubes.Select(c => c.activeSelf));   // its rise broke the floor
            Assert.All(r.catchers, c => Assert.False(c.transform.Find("ThunderredSign").gameObject.activeSelf));
            Host.Run(0.6f);
            Assert.Equal(1, r.dragon.actionNumber);
            Assert.True(r.nell.isCanCtrlMoveSys);
            Assert.True(r.bossBGM.isPlaying);
            Assert.All(r.catchers, c => Assert.True(c.transform.Find("ThunderredSign").gameObject.activeSelf));
            Assert.Equal(0f, r.stageBGM.volume);                                 // the stage music faded out for the boss's

            // At 8.9 s there is still no thunder; at 9.5 s catcher 0 has taken the bolt and is
            // charging, while hp is still 3.
            Host.Run(2.8f);
            Assert.False(r.thunderbolt.activeSelf);                              // the dragon thunders 3 s after the fight starts
            Host.Run(0.6f);
            var catcher = r.catchers[0];
            Assert.True(catcher.isCharging);
            Assert.False(catcher.transform.Find("ThunderredSign").gameObject.activeSelf);
            Assert.True(catcher.GetComponentInChildren<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Charging"));
            Assert.True(r.chargedFire.isPlaying);
            Assert.Equal(3, r.dragon.hp);

            // At 10.9 s the catcher's bolt has hit the weak spot: hp drops from 3 to 2, a BoltHit
            // copy remains, no bolt copy is left and the sign lights again.
            Host.Run(1.4f);
            Assert.Equal(2, r.dragon.hp);
            Assert.False(r.thunderbolt.activeSelf);                              // back in the dragon's mouth
            Assert.False(catcher.isCharging);
            Assert.True(catcher.transform.Find("ThunderredSign").gameObject.activeSelf);
            Assert.NotNull(GameObject.Find("BoltHit(Clone)"));
            Assert.Null(GameObject.Find("Bolt(Clone)"));

            // BGM_Loop is set to 1 first so the drop to 0 can be seen.
            PlayerPrefs.SetInt("BGM_Loop", 1);
            r.nell.isLife = false;                                               // Nell falls with the dragon alive: the stage music stops looping
            Host.Frame();
            Assert.Equal(0, PlayerPrefs.GetInt("BGM_Loop"));
        }

        [Fact]
        public void TheFightGoesByItselfToHpZeroThenTheDragonExplodesAndTheStageMusicComesBack()
        {
            var r = new Room();
            r.nell.transform.position = new Vector3(270, 0, 0);
            PlayerPrefs.SetInt("BGM_Loop", 1);
            // At 15.4 s two thunder-and-bolt rounds have taken hp from 3 to 1.
            Host.Run(15.4f);
            Assert.Equal(1, r.dragon.hp);                                        // two thunders, two bolts

            // At 18.4 s the third thunder marks catcher 0 destroyed, plays the last-thunder sound
            // instead of the ordinary one and no charged fire.
            Host.Run(3f);                                                        // the third thunder, at the last hp
            Assert.True(r.catchers[0].isDestory);
            Assert.True(r.thunderSounds[1].isPlaying);
            Assert.False(r.thunderSounds[0].isPlaying);
            Assert.False(r.chargedFire.isPlaying);
            // At 19.7 s hp is 0. A destroyed Unity object converts to false, so catcher 0 is gone
            // while catcher 1 remains; the boss music has stopped.
            Host.Run(1.3f);
            Assert.Equal(0, r.dragon.hp);
            Assert.False(r.catchers[0]);
            Assert.True(r.catchers[1]);
            Assert.True(r.destroyEffect.activeSelf);
            Assert.False(r.bossBGM.isPlaying);

            // At 20.05 s three to five explosion copies have appeared, each within 3 units of the
            // dragon's x.
            Host.Run(0.35f);
            var booms = Object.FindObjectsOfType<Transform>().Where(t => t.name == "DefeatExplosion(Clone)").ToArray();
            Assert.InRange(booms.Length, 3, 5);
            Assert.All(booms, b => Assert.InRange(b.position.x - r.dragon.transform.position.x, -3f, 3f));
            Assert.True(r.defeatSound.isPlaying);

            // At 23.05 s the stage music plays again at volume 1 and the dragon no longer
            // thunders.
            Host.Run(3f);
            Assert.True(r.stageBGM.isPlaying);
            Assert.Equal(1f, r.stageBGM.volume);
            Assert.False(r.thunderbolt.activeSelf);                              // it thunders no more
            Assert.Equal(0, r.dragon.hp);

            // Unlike the first test, Nell's fall after the win leaves BGM_Loop at 1.
            r.nell.isLife = false;
            Host.Frame();
            Assert.Equal(1, PlayerPrefs.GetInt("BGM_Loop"));                     // the boss is beaten: the music goes on
        }

        [Fact]
        public void BigDogFiresItsTenShotsAimingOneAtNellWhileItsGaugeFollowsThenRaisesItsHeadWhenEmpty()
        {
            var s = new SceneBuilder();
            Shake(s);
            var player = s.Obj("Nell");
            player.transform.position = new Vector3(90, 0, 0);
            // The gauge writes _Hue and _Saturation on this material, both read below.
            var material = new Material();
            var gauge = SceneBuilder.With(s.Add<BigDogAmmoUIShowScript>("AmmoUI"), "myMaterial", material,
                "hue", s.Obj("Hue"), "saturation", s.Obj("Saturation"), "value", s.Obj("Value"));
            var dog = s.Add<BigDog1_6Script>("BigDog");
            var anim = s.Add<Animator>("BigDogAnim", dog.transform);
            var ammo = Enumerable.Range(0, 10).Select(i => s.Obj("AmmoUI" + i, gauge.transform)).ToArray();
            var lasers = Enumerable.Range(0, 10).Select(i => s.Obj("AimLaser" + i, dog.transform)).ToArray();
            var head = new[] { s.Obj("Head0", dog.transform), s.Obj("Head1", dog.transform) };
            var raise = new[] { Sound(s, "Raise0"), Sound(s, "Raise1") };
            // aimObject is an array of five null entries; Nell is a bare object at x 90.
            SceneBuilder.With(dog, "anim", anim, "dogLaserLauncher", s.Obj("Launcher", dog.transform), "audioSource", Sound(s, "Shot"), "audioSource2", Sound(s, "Shot2"),
                "aimObject", new GameObject[5], "aimLaserObject", lasers, "player", player, "ammoUIGroup", ammo, "bigDogAmmoUIShowScript", gauge,
                "noAmmo", s.Obj("NoAmmo", active: false), "headGroup", s.Obj("HeadGroup", active: false), "head", head, "block", s.Obj("Block", active: false), "raiseSound", raise);
            s.Load();

            // At 1.35 s the dog is in Shoot and the first shot has spent ammo[9]; the gauge
            // empties from the top index down.
            Host.Run(1.35f);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Shoot"));
            Assert.Equal(9, ammo.Count(a => a.activeSelf));
            Assert.False(ammo[9].activeSelf);
            // At 1.55 s the first shot's laser, lasers[9], sits between local x -9.5 and 8.5 with
            // its beam thinned; hue is -18, one shot's worth.
            Host.Run(0.2f);
            Assert.InRange(lasers[9].transform.localPosition.x, -9.5f, 8.5f);
            Assert.True(lasers[9].transform.localScale.y < 1f);                  // the shot's beam flashes on its spot
            Assert.Equal(-18f, material.GetFloat("_Hue"));

            // At 4.25 s all ten shots are spent: hue -180 is 10 × -18 and saturation is 2. Lasers
            // fire from index 9 down, so lasers[2] is the eighth shot. GameObject.Find returns
            // only active objects, so finding NoAmmo shows it was turned on.
            Host.Run(2.7f);
            Assert.All(ammo, a => Assert.False(a.activeSelf));
            Assert.Equal(90f, lasers[2].transform.position.x);                   // the third-last shot is aimed at Nell
            Assert.Equal(-180f, material.GetFloat("_Hue"), 3);
            Assert.Equal(2f, material.GetFloat("_Saturation"), 3);
            Assert.True(GameObject.Find("NoAmmo"));

            // At 9.25 s the dog is back in Body with its head raised to local y 10, Block shown
            // and the second raise sound playing.
            Host.Run(5f);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Body"));
            Assert.Equal(10f, head[0].transform.localPosition.y);
            Assert.True(GameObject.Find("Block"));
            Assert.True(raise[1].isPlaying);
        }

        [Fact]
        public void LeoHitByNellsAttackIsBeatenAndTheStageMovesOn()
        {
            var s = new SceneBuilder();
            var nell = s.Add<Nell_Script>("Nell");
            nell.enabled = false;
            nell.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            // Nell stands at x 330; Leo's hit area is at 334, and the attack zone starts far off
            // at x 100.
            nell.transform.position = new Vector3(330, 0, 0);
            var leo = s.Add<Animator>("Leo");
            var talk = TalkBox(s);
            var stage = SceneBuilder.With(s.Add<StageSystemScript1_6>("StageSystem"), "nell_Script", nell, "audioSourcesEffect", new[] { Sound(s, "Fx0"), Sound(s, "Fx1") },
                "talkBoxGroup", talk, "leoAnimator", leo);
            stage.enabled = false;                                               // its own flow idles; Leo's hit calls it
            var hit = Trigger(s, "LeoHitArea", new Vector3(334, 0, 0));
            Host.Set(hit.AddComponent<LeoHit1_6Script>(), "stageSystemScript1_6", stage);
            var sword = Trigger(s, "NellAttackZone", new Vector3(100, 0, 0), body: true);
            s.Load();
            Host.Run(0.1f);
            Assert.Equal(0, stage.part);

            sword.transform.position = hit.transform.position;
            Host.Run(0.05f);
            Assert.Equal(3, stage.part);
            Assert.False(hit);
            Assert.True(leo.GetCurrentAnimatorStateInfo(0).IsName("Defeat"));
            Assert.Equal("1-6-E17", talk.readNumber);
            Host.Run(0.3f);
            Assert.True(leo.GetCurrentAnimatorStateInfo(0).IsName("Speechless"));
            Host.Run(0.5f);
            Assert.Equal(336.93f, nell.transform.position.x, 2);
            Assert.Equal(-1f, nell.transform.localScale.x);
            Assert.Equal("1-6-E18", talk.readNumber);
        }

        [Fact]
        public void BigLaserBeamsRunOutHeadFirstBreakingTheCubesAndTheCrossBeamLeavesItsTrapAsItCloses()
        {
            var s = new SceneBuilder();
            Shake(s);
            var shakeCheck = s.Add<CameraShakeCheck>("CameraShake");
            shakeCheck.gameObject.AddComponent<CameraFollow>().enabled = false;
            // Builds a beam of type T with a head, ten items and a trigger-area child, sets those
            // fields on it and hands the head and items back.
            T Beam<T>(string name, out GameObject[] items, out GameObject head) where T : MonoBehaviour
            {
                var beam = s.Add<T>(name);
                head = s.Obj("Head", beam.transform);
                items = Enumerable.Range(0, 10).Select(i => s.Obj("Item" + i, beam.transform)).ToArray();
                foreach (var item in items) item.transform.localPosition = new Vector3(0, 0, 5);   // hidden behind the stage until reached
                return SceneBuilder.With(beam, "head", head, "item", items, "bigLazerTriggerArea", s.Obj("BigLazerTriggerArea", beam.transform));
            }
            // Twelve broken-cube objects start inactive; the beam turns them on as it passes.
            var cubes = Enumerable.Range(0, 12).Select(i => s.Obj("CubeBroken" + i, active: false)).ToArray();
            SceneBuilder.With(Beam<BigLazerGroup1_6Script>("BigLazerGroup", out var items, out var head), "cameraShakeCheck", shakeCheck, "cubeBroken", cubes, "speed", 0.1f);
            var cross = Beam<BigLazerGroup1_6XScript>("BigLazerGroupX", out var crossItems, out _);
            var trap = s.Obj("TrapCollider", active: false);
            Host.Set(cross, "trapCollider", trap);
            s.Load();

            // At 0.1 s every item of both beams has come forward to z 0, the head is at local x 9,
            // and the camera shake time is above 900.
            Host.Run(0.1f);
            Assert.All(items.Concat(crossItems), i => Assert.Equal(0f, i.transform.localPosition.z));
            Assert.Equal(9f, head.transform.localPosition.x, 3);
            Assert.True(shakeCheck.shakeTime > 900);
            // At 0.35 s the trigger areas are 14.4 and 18.6 wide, and only some cubes have broken.
            Host.Run(0.25f);
            Assert.Equal(14.4f, GameObject.Find("BigLazerGroup/BigLazerTriggerArea").transform.localScale.x, 3);
            Assert.Equal(18.6f, GameObject.Find("BigLazerGroupX/BigLazerTriggerArea").transform.localScale.x, 3);
            Assert.InRange(cubes.Count(c => c.activeSelf), 1, 11);               // the cubes break one after another along the beam
            // At 0.8 s every cube has broken.
            Host.Run(0.45f);
            Assert.All(cubes, c => Assert.True(c.activeSelf));

            // At 1.9 s the trap is still off; at 2.0 s it is on; at 2.6 s the cross beam's y scale
            // has reached 0.
            Host.Run(1.1f);
            Assert.False(trap.activeSelf);
            Host.Run(0.1f);
            Assert.True(trap.activeSelf);
            Host.Run(0.6f);
            Assert.Equal(0f, cross.transform.localScale.y);
        }
    }
}
