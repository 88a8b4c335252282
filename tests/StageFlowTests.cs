/*
 * Drives the stage-flow components through built scenes. Each test assembles its pieces with
 * SceneBuilder and StagePieces, sets private fields by name through SceneBuilder.With, and loads
 * the scene. It then advances time with Host.Run, Host.Frame and Host.Tap and checks Nell's flags,
 * PlayerPrefs keys, which objects are active, animator states and the active scene's build index.
 * Nell's own script is disabled, so moving her transform into a trigger zone is what starts each
 * stage event: goal clears, checkpoints, start positions, doors, room enemies and camera bounds.
 */
using System.Collections.Generic;
using System.Linq;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using P = Game.Tests.StagePieces;

namespace Game.Tests
{
    public class StageFlowTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so Host.Reset runs before each one and stored
        /// keys or scene state from one test cannot reach the next.
        /// </summary>
        public StageFlowTests() => Host.Reset();

        // The two "Stage Clear" banners: each slides in to its place, flashes and plays its sound.
        static StageClearTextScript[] Banners(SceneBuilder s)
            => Enumerable.Range(0, 2).Select(i => SceneBuilder.With(s.Add<StageClearTextScript>("StageClearText" + i), "image", s.Add<Image>("Flash" + i),
                "targetPosition", 40f * (i + 1), "particle", s.Obj("Particle" + i, active: false), "sound", P.Sound(s, "ClearSound" + i))).ToArray();

        /// <summary>
        /// Only animator layer 0 is read; IsName is true once the animator is actually in that
        /// state, not while it is only heading there.
        /// </summary>
        static bool Playing(Animator anim, string state) => anim.GetCurrentAnimatorStateInfo(0).IsName(state);

        /// <summary>
        /// Puts BGMVolumeCtrlScript on the same object as the AudioSource, so the tests can read
        /// its adjustVolume and originalVolume after a clear.
        /// </summary>
        static BGMVolumeCtrlScript Bgm(SceneBuilder s, string name)
        {
            var bgm = P.Sound(s, name);
            return bgm.gameObject.AddComponent<BGMVolumeCtrlScript>();
        }

        [Fact]
        public void TouchingTheGoalOf1_1ClearsItTalksPansTheCameraShowsTheBannerAndReturnsToTheMap()
        {
            var s = new SceneBuilder();
            // Nell starts at x 245, five units left of the goal at 250, so nothing fires until she
            // is moved onto it.
            var nell = P.Nell(s, new Vector3(245, 0, 0));
            var body = nell.GetComponent<Rigidbody2D>();
            var box = P.TalkBox(s, body);
            P.Sound(s, "BGM");
            var bgm2 = Bgm(s, "BGM2");
            var prefabs = s.Obj("Prefabs", active: false).transform;
            var cameraMark = s.Obj("CameraTransform");
            // The camera mark starts at x 240; the loop below runs until the goal script has
            // carried it to x 0 or less.
            cameraMark.transform.position = new Vector3(240, 0, -10);
            var rocketButton = s.Obj("RocketButton", active: false);
            // The mouse group starts active and must be hidden once the camera pan is over.
            var mice = P.Objs(s, "MouseGroup", 2, active: true);
            var eyestar = s.Obj("EyeStar", active: false);
            var achievement = s.Obj("Achievement1_21Check", active: false);
            var banners = Banners(s);
            var fade = P.Fade(s);
            var ui = s.Add<Canvas>("UI");
            var goal = P.Zone(s, "StageClear", new Vector3(250, 0, 0), new Vector2(1, 4));
            // SceneBuilder.With sets each named field; the names must match the script's fields
            // exactly as spelled, and "rocket" gets an empty 20-slot array.
            SceneBuilder.With(goal.gameObject.AddComponent<StageSystemScript1_1>(), "playerRigidbody2D", body, "nell_Script", nell,
                "audioSourceBGM2", bgm2.GetComponent<AudioSource>(), "clearSound", s.Obj("ClearSound", prefabs),
                "proCamera2D", s.Add<ProCamera2D>("Camera"), "Cinematics", s.Add<ProCamera2DCinematics>("Cinematics"), "cameraTransform", cameraMark,
                "rocketButton", rocketButton, "rocketObj", s.Obj("Rocket", prefabs), "rocketGroup", s.Obj("RocketGroup"), "rocket", new GameObject[20],
                "cameraObj", cameraMark, "mouseGroup", mice, "stageClearText", banners, "fade", fade, "eyestar", eyestar,
                "talkBoxGroup", box, "rocketEffect", new[] { P.Sound(s, "RocketLoad"), P.Sound(s, "RocketFire") },
                "rocketAnim", s.Add<Animator>("RocketLauncher"), "Achievement1_21Check", achievement, "uiGroup", ui);
            s.Load();
            // 0.6 s pass with Nell off the goal, so the scene is running before the clear starts.
            Host.Run(0.6f);

            // Moving her into the 1 by 4 trigger at x 250 starts the clear.
            nell.transform.position = new Vector3(250, 0, 0);
            Host.Run(0.1f);
            Assert.True(nell.isStageClear);
            // The clear switches off the goal's own collider and Nell's hurt trigger.
            Assert.False(goal.enabled || nell.hurtArea.gameObject.activeSelf);
            // Unity names an instantiated copy with "(Clone)", so this proves the clear sound was
            // spawned from the prefab rather than found in the scene.
            Assert.NotNull(GameObject.Find("ClearSound(Clone)"));
            Host.Run(2.5f);
            Assert.True(nell.isPose && eyestar.activeSelf);

            Host.Run(3f);                                          // she walks off to the launcher and talks
            // She must have walked on at least as far as x 257.53 and then stopped, with no
            // horizontal velocity left.
            Assert.True(nell.transform.position.x >= 257.53f);
            Assert.Equal(0f, body.velocity.x);
            Assert.True(box.isShow);
            // The UI canvas is switched off while she talks.
            Assert.False(ui.enabled);
            P.WaitForLine(box);
            Assert.StartsWith("Better! Then I can do it myself.", box.text.text);
            P.ReadToEnd(box);

            // Runs at most 3000 frames while the mark is still right of x 0; whenever it is
            // between 0 and 200, say at x 150, the rocket button must already be shown.
            for (int i = 0; i < 3000 && cameraMark.transform.position.x > 0; i++)
            {
                Host.Frame();
                if (cameraMark.transform.position.x is < 200 and > 0) Assert.True(rocketButton.activeSelf);
            }
            // One more frame after the pan, for the clear to be stored and the scene tidied.
            Host.Frame();
            Assert.Equal(1, PlayerPrefs.GetInt("StageClear1-1"));
            Assert.True(achievement.activeSelf);
            Assert.False(rocketButton.activeSelf || mice[0].activeSelf);

            Host.Run(2.6f);
            // 2.6 s later the music has faded below 0.1, and each banner has slid to its target x:
            // 40 for the first, 80 for the second.
            Assert.True(bgm2.adjustVolume < 0.1f);                // the music fades out
            Assert.NotNull(GameObject.Find("Particle0"));
            Assert.Equal(new[] { 40f, 80f }, banners.Select(b => b.transform.localPosition.x));
            // The fade has not begun at this point but is playing 1.5 s later, and 2 s after that
            // the map scene, build index 1, is loaded.
            Assert.False(Playing(P.FadeAnim(fade), "NewFadeIn1"));
            Host.Run(1.5f);
            Assert.True(Playing(P.FadeAnim(fade), "NewFadeIn1"));
            Host.Run(2f);
            Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        }

        [Fact]
        public void TheCityGoalWalksNellOffShowsTheBannerSetsCitySceneClearAndLoadsScene12()
        {
            var s = new SceneBuilder();
            // Nell starts at x -5, off the city goal's trigger at the origin.
            var nell = P.Nell(s, new Vector3(-5, 0, 0));
            var bgm = Bgm(s, "BGM");
            var banners = Banners(s);
            var fade = P.Fade(s);
            var goal = P.Zone(s, "CityGoal", Vector3.zero, new Vector2(1, 4));
            SceneBuilder.With(goal.gameObject.AddComponent<StageSystemScriptT>(), "nell", nell, "stageClearText", banners, "fade", fade, "audioBGM", bgm);
            s.Load();
            Host.Run(0.6f);

            nell.transform.position = Vector3.zero;
            Host.Run(1f);
            // The city clear holds the right button down and takes away both move and jump
            // control.
            Assert.True(nell.isStageClear && nell.isRightButtonPush);
            Assert.False(nell.isCanCtrlMoveSys || nell.isCanCtrlJumpSys);
            Assert.True(nell.transform.position.x > 5);           // walked off at 6 a second
            // The background music's volume has already dropped below 0.3.
            Assert.True(bgm.originalVolume < 0.3f);
            Assert.NotNull(GameObject.Find("Particle1"));
            // The clear key is not written yet; it reads 1 only after the fade, when scene 12 is
            // loaded.
            Assert.Equal(0, PlayerPrefs.GetInt("CitySceneClear"));

            Host.Run(3.1f);
            Assert.True(Playing(P.FadeAnim(fade), "NewFadeIn1"));
            Host.Run(2f);
            Assert.Equal(1, PlayerPrefs.GetInt("CitySceneClear"));
            Assert.Equal(12, SceneManager.GetActiveScene().buildIndex);
        }

        /// <summary>
        /// The flag's Animator, sound and particle are children of the zone, with the sound and
        /// particle inactive; Used and Rang find them again by state name and by the child name
        /// "FlagSound".
        /// </summary>
        static CheckPointScript CheckPoint(SceneBuilder s, string number, float x)
        {
            var zone = P.Zone(s, "CheckPoint" + number, new Vector3(x, 0, 0), new Vector2(1, 3));
            return SceneBuilder.With(zone.gameObject.AddComponent<CheckPointScript>(), "stageNumber", number, "anim", s.Add<Animator>("Flag", zone.transform),
                "soundEffect", s.Obj("FlagSound", zone.transform, false), "particle", s.Obj("FlagParticle", zone.transform, false));
        }

        /// <summary>
        /// True once the flag's animator has gone into "CheckPoint(used)".
        /// </summary>
        static bool Used(CheckPointScript point) => Playing(point.GetComponentInChildren<Animator>(), "CheckPoint(used)");

        /// <summary>
        /// The flag sound object is only activated when the checkpoint is touched, so an active
        /// object means it rang.
        /// </summary>
        static bool Rang(CheckPointScript point) => point.transform.Find("FlagSound").gameObject.activeSelf;

        [Fact]
        public void ACheckpointIsStoredUnderItsStageAndOnReloadNellStartsThereWithTheStageObjectsSet()
        {
            var s = new SceneBuilder();
            var nell = P.Nell(s, Vector3.zero);
            // Checkpoints "1-4-3" at x 10 and "1-4-4" at x 20; touching them stores 3 and then 4
            // under the stage key "1-4".
            var third = CheckPoint(s, "1-4-3", 10);
            var fourth = CheckPoint(s, "1-4-4", 20);
            s.Load();
            Host.Run(0.1f);

            nell.transform.position = new Vector3(10, 0, 0);
            Host.Run(0.1f);
            Assert.Equal(3, PlayerPrefs.GetInt("1-4"));
            Assert.True(Rang(third) && Used(third));
            // A used checkpoint turns off its trigger, so it cannot fire again.
            Assert.False(third.GetComponent<BoxCollider2D>().enabled);
            nell.transform.position = new Vector3(20, 0, 0);
            Host.Run(0.1f);
            Assert.Equal(4, PlayerPrefs.GetInt("1-4"));
            // Reaching 1-4-4 also stores 1 under "StageClear1-4.1".
            Assert.Equal(1, PlayerPrefs.GetInt("StageClear1-4.1"));
            Assert.True(Rang(fourth) && Used(fourth));

            SceneManager.LoadScene(5);                            // she falls: the stage reloads
            // One frame lets the scene load finish before the reloaded stage is built.
            Host.Frame();
            s = new SceneBuilder();
            var objs = P.Objs(s, "StageObject", 13, active: true);
            nell = P.Nell(s, new Vector3(-12, 0, 0));
            // Stage object 11 gets a clip, and it must be playing after the start position is
            // applied.
            var sound = objs[11].AddComponent<AudioSource>();
            sound.clip = AudioClip.Create("DoorSound", 44100, 1, 44100, false);
            // With isObjActive set, PlayerStartPosition reads the 4 stored under "1-4" and sets
            // the stage objects to match.
            SceneBuilder.With(nell.gameObject.AddComponent<PlayerStartPosition>(), "stageNumber", "1-4", "isObjActive", true, "targetObj", objs);
            third = CheckPoint(s, "1-4-3", 78.6f);
            // The checkpoints stand at their stage positions; 113.5 is the x Nell is expected to
            // be placed at below.
            fourth = CheckPoint(s, "1-4-4", 113.5f);
            s.Load();
            Host.Run(0.1f);

            // With 4 stored, Nell is placed at the fourth checkpoint's x, and object 0 is moved as
            // well.
            Assert.Equal(new Vector3(113.5f, -1.545002f, 0), nell.transform.position);
            Assert.Equal(new Vector3(110, 5.392469f, 0), objs[0].transform.position);
            // Unity's bool conversion is false for a destroyed object, so objects 1 and 2 were
            // destroyed.
            Assert.False(objs[1] || objs[2]);
            Assert.True(objs[3] && sound.isPlaying);
            Assert.True(Used(fourth));
            Assert.False(Used(third));
            // Starting on the fourth checkpoint shows its flag as used but does not play its
            // sound; the third stays unused.
            Assert.False(Rang(fourth));                           // touched again: no flag sound
            Assert.Equal(4, PlayerPrefs.GetInt("1-4"));
        }

        // A door with Up pressed: a fade, Nell moved to its point facing its way; each city room shows its
        // enemies once Nell is in it and hides them when she leaves.
        [Fact]
        public void ADoorTakesNellToItsPointWithAFadeAndTheRoomsSwapTheirEnemies()
        {
            var s = new SceneBuilder();
            var nell = P.Nell(s, new Vector3(-5, 0, 0));
            var fade = P.Fade(s);
            // Two 20 by 6 rooms, centred at x 0 and x 50; Nell at -5 is inside the hall, which
            // spans x -10 to 10.
            var hall = P.Zone(s, "RoomHall", Vector3.zero, new Vector2(20, 6));
            var shop = P.Zone(s, "RoomShop", new Vector3(50, 0, 0), new Vector2(20, 6));
            var hallEnemies = P.Objs(s, "HallMouse", 2);
            var shopEnemies = P.Objs(s, "ShopMouse", 2);
            var hallRoom = SceneBuilder.With(hall.gameObject.AddComponent<RoomActive_CityScript>(), "roomObj", hallEnemies);
            SceneBuilder.With(shop.gameObject.AddComponent<RoomActive_CityScript>(), "roomObj", shopEnemies);
            var door = P.Zone(s, "Door", Vector3.zero, new Vector2(1, 2));
            SceneBuilder.With(door.gameObject.AddComponent<SceneTransferPointScript>(), "transferTarObject", nell.gameObject,
                "tarPoint", new Vector3(52, 0, 0), "fadeInOutScript", fade);
            // The door's assist script is given the hall's room script, and going through the door
            // hides the hall's enemies.
            SceneBuilder.With(door.gameObject.AddComponent<AssistSceneTransferPointScript>(), "roomActive_CityScript", hallRoom);
            s.Load();

            Host.Run(0.3f);
            // Although Nell is already in the hall, its enemies are still hidden at 0.3 s and all
            // shown by 0.6 s.
            Assert.False(hallEnemies[0].activeSelf);
            Host.Run(0.3f);
            Assert.True(hallEnemies.All(e => e.activeSelf));
            Host.Tap(InputControllerScript.UpKeyCode);            // not at the door: nothing
            Assert.False(P.FadeAnim(fade).gameObject.activeSelf);

            nell.transform.position = Vector3.zero;
            Host.Run(0.1f);
            // At the door at the origin, Up starts the fade at once and takes away her control and
            // her hurt trigger.
            Host.Tap(InputControllerScript.UpKeyCode);
            Assert.True(Playing(P.FadeAnim(fade), "NewFadeIn1"));
            Assert.False(nell.isCanCtrlMoveSys || nell.hurtArea.gameObject.activeSelf);
            Host.Run(1f);
            // After 1 s she is at the door's target point (52, 0, 0), turned so her x scale is -1.
            Assert.Equal(new Vector3(52, 0, 0), nell.transform.position);
            Assert.Equal(-1f, nell.transform.localScale.x);
            Assert.DoesNotContain(hallEnemies, e => e.activeSelf);
            Host.Run(0.5f);
            // 0.5 s later the fade has turned to fade-out, her control and hurt trigger are back,
            // and the shop's enemies are shown.
            Assert.True(Playing(P.FadeAnim(fade), "NewFadeOut1"));
            Assert.True(nell.isCanCtrlMoveSys && nell.hurtArea.gameObject.activeSelf);
            Assert.True(shopEnemies.All(e => e.activeSelf));
        }

        [Fact]
        public void TheCameraLockAndTheCityFixChangeTheRoomsAndBoundsWhenNellEntersThem()
        {
            var s = new SceneBuilder();
            var nell = P.Nell(s, new Vector3(-10, 0, 0));
            var camera = s.Add<ProCamera2D>("Camera");
            var rooms = camera.gameObject.AddComponent<ProCamera2DRooms>();
            // Six camera rooms, each 20 wide and 10 high, at x 0, 20, 40 and so on, with y 5.
            rooms.Rooms = Enumerable.Range(0, 6).Select(i => new Room { Dimensions = new Rect(i * 20, 5, 20, 10) }).ToList();
            var follow = P.CameraFollow(s);
            var lockZone = P.Zone(s, "CameraLock1_3", Vector3.zero, Vector2.one);
            SceneBuilder.With(lockZone.gameObject.AddComponent<CameraLock1_3>(), "cameraFollow", follow, "proCamera2DRooms", rooms, "proCamera2D", camera);
            var fix = P.Zone(s, "CityFix", new Vector3(10, 0, 0), Vector2.one);
            // The fix's typeName "3" and its targets, Nell and the camera follow, are set by field
            // name.
            SceneBuilder.With(fix.gameObject.AddComponent<CityScene1FixScript>(), "typeName", "3", "tarObj", new[] { nell.gameObject, follow.gameObject });
            s.Load();
            Host.Run(0.1f);

            nell.transform.position = Vector3.zero;
            Host.Run(0.1f);
            // Entering the lock shrinks room 3 to zero width and height at (60, 5) and moves room
            // 5 to y 0.
            Assert.Equal(new Rect(60, 5, 0, 0), rooms.Rooms[3].Dimensions);
            Assert.Equal(0f, rooms.Rooms[5].Dimensions.y);
            Assert.False(camera.FollowHorizontal);
            // The lock also stops horizontal following, and its zone object is destroyed, so
            // Unity's bool conversion is false.
            Assert.False(lockZone);

            nell.transform.position = new Vector3(10, 0, 0);
            Host.Run(0.1f);
            // The fix sets both the max and the field named mixXAndY to (173.5, 20), then disables
            // itself.
            Assert.Equal(new Vector2(173.5f, 20f), follow.maxXAndY);
            Assert.Equal(new Vector2(173.5f, 20f), follow.mixXAndY);
            Assert.False(fix.enabled);
        }

        // A checkpoint writes its index under its own stage's key and no other.
        [Theory]
        [InlineData("1-1", "1-1", 1)]
        [InlineData("1-2-4", "1-2", 4)]
        [InlineData("1-3-5", "1-3", 5)]
        [InlineData("1-5-1", "1-5", 1)]
        [InlineData("1-6-7", "1-6", 7)]
        public void ACheckpointStoresItsIndexUnderItsStagesKey(string checkpoint, string stageKey, int index)
        {
            var s = new SceneBuilder();
            var nell = P.Nell(s, new Vector3(-5, 0, 0));
            var point = CheckPoint(s, checkpoint, 0);
            s.Load();
            Host.Run(0.1f);
            Assert.False(Used(point));

            nell.transform.position = Vector3.zero;
            Host.Run(0.1f);
            Assert.Equal(index, PlayerPrefs.GetInt(stageKey));
            // Only the stage's own key exists among the six stage keys; this relies on Host.Reset
            // having cleared PlayerPrefs. "1-1" stores 1 even though its name has no third part.
            Assert.Equal(new[] { stageKey }, new[] { "1-1", "1-2", "1-3", "1-4", "1-5", "1-6" }.Where(PlayerPrefs.HasKey));
            Assert.True(Used(point));
        }

        // Where Nell starts for the index stored under her stage; with none stored for 1-5 she stays put.
        [Theory]
        [InlineData("1-1", 0, -12f, -3.520016f)]
        [InlineData("1-2", 3, 50f, -3.520016f)]
        [InlineData("1-3", 2, 165.4908f, 6.439985f)]
        [InlineData("1-5", 0, 7f, 1f)]
        [InlineData("1-6", 3, 104.4412f, 1.454997f)]
        public void NellStartsAtTheCheckpointStoredForHerStage(string stage, int index, float x, float y)
        {
            // The index is stored before the scene is built, so PlayerStartPosition finds it when
            // the scene loads.
            PlayerPrefs.SetInt(stage, index);
            var s = new SceneBuilder();
            var objs = P.Objs(s, "StageObject", 6, active: true);
            var nell = P.Nell(s, new Vector3(7, 1, 0));
            SceneBuilder.With(nell.gameObject.AddComponent<PlayerStartPosition>(), "stageNumber", stage, "targetObj", objs);
            s.Load();

            // Checked straight after Load, with no frame run. For 1-5 with 0 stored, Nell keeps
            // her start point (7, 1).
            Assert.Equal(new Vector3(x, y, 0), nell.transform.position);
            // Object 3 active with object 0 inactive must hold for 1-6 and must not hold for any
            // other stage.
            Assert.Equal(stage == "1-6", objs[3].activeSelf && !objs[0].activeSelf);
        }
    }
}
