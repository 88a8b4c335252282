/*
 * Checks stage traps and what they set off by building small scenes from StagePieces (as P),
 * moving a body into a trigger zone and running frames. A TrapScript is a zone with an action code
 * and a target array. The code picks the action, and the position of each target in the array
 * decides its role, so null fills slots a test gives no object. Tests place Nell or another body
 * by setting its position and then run long enough for physics to report the overlap.
 */
using System.Collections.Generic;
using System.Linq;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Xunit;
using P = Game.Tests.StagePieces;

namespace Game.Tests
{
    public class TrapTests
    {
        public TrapTests() => Host.Reset();

        // A stage scene: every trap finds the pad rumble by name when it starts.
        static SceneBuilder Scene()
        {
            // The rumble shows on Gamepad.current, whose low-frequency motor the falling-ground
            // test reads.
            var s = new SceneBuilder();
            s.Add<GamePadVibrateScript>("GamePadVibrate");
            return s;
        }

        /// <summary>
        /// Makes a 1 by 1 zone at y 0 named after the code and sets the code and targets by field
        /// name. The order of the targets is what each code reads.
        /// </summary>
        static TrapScript Trap(SceneBuilder s, float x, string code, params GameObject[] targets)
        {
            var zone = P.Zone(s, "Trap" + code, new Vector3(x, 0, 0), Vector2.one);
            return SceneBuilder.With(zone.gameObject.AddComponent<TrapScript>(), "actionCode", code, "target", targets);
        }

        /// <summary>
        /// A free body placed with the given constraints. Gravity defaults to 1, so it falls unless
        /// frozen.
        /// </summary>
        static Rigidbody2D Body(SceneBuilder s, string name, Vector3 at, RigidbodyConstraints2D constraints, float gravity = 1)
        {
            var body = s.Add<Rigidbody2D>(name);
            body.transform.position = at;
            body.constraints = constraints;
            body.gravityScale = gravity;
            return body;
        }

        // Trap 2-7 at x 0 and the ground it drops to y -3, held up until then.
        static GridDropScript FallingGround(SceneBuilder s, CameraFollow follow)
        {
            // FreezeAll holds the ground up. The test expects the trap to release it and shake the
            // camera, and the sound object to show during the fall. All of that ends at -3, after
            // which the drop script is disabled.
            var drop = Body(s, "GridDrop", Vector3.zero, RigidbodyConstraints2D.FreezeAll).gameObject.AddComponent<GridDropScript>();
            drop.dropLimY = -3;
            drop.cameraFollow = follow;
            drop.target = s.Obj("GridDropTiles");
            drop.audioSound = s.Obj("GroundSound", active: false);
            Trap(s, 0, "2-7", drop.gameObject);
            return drop;
        }

        /// <summary>
        /// Moves a body to x on the ground line and runs 0.1 s by default, enough for the trigger
        /// enter to be seen.
        /// </summary>
        static void StepTo(Component nell, float x, float seconds = 0.1f)
        {
            nell.transform.position = new Vector3(x, 0, 0);
            Host.Run(seconds);
        }

        [Fact]
        public void NellSteppingIntoTrapsRunsEachTrapsAction()
        {
            var s = Scene();
            // Nell starts at x -20, clear of all five trap zones at 0, 10, 20, 30 and 40.
            var nell = P.Nell(s, new Vector3(-20, 0, 0));
            var follow = P.CameraFollow(s);

            // 2-7: the ground held up until its trap lets it fall to its limit.
            var drop = FallingGround(s, follow);
            var ground = drop.GetComponent<Rigidbody2D>();

            // 2-4: the attack sign flies off its post and its dead area comes on.
            var sign = s.Add<SignsAttaclScript>("AttackSign");
            var panel = Body(s, "AttackSighPanel", new Vector3(10, 2, 0), RigidbodyConstraints2D.None, 0);
            var deadArea = s.Obj("DeadArea", active: false);
            SceneBuilder.With(sign, "attacksighAnim", s.Obj("AttackSighAnim"), "attacksighPanel", panel.gameObject, "deadArea", deadArea);
            var signParts = P.Objs(s, "SignPart", 2);
            Trap(s, 10, "2-4", sign.gameObject, signParts[0], signParts[1]);

            // 4-2: six spikes running along their rail stop and drop.
            var spikes = Enumerable.Range(0, 6).Select(i => Body(s, "Spike" + i, new Vector3(25 + i, 3, 0),
                RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation)).ToArray();
            foreach (var spike in spikes) spike.gameObject.AddComponent<Spike1_4Script>();
            var spikeTrap = Trap(s, 20, "4-2", spikes.Select(b => b.gameObject).ToArray());

            // 2-8: the cloud attacks and drifts right.
            var cloud = Body(s, "Cloud", new Vector3(30, 4, 0), RigidbodyConstraints2D.FreezeAll, 0);
            var cloudAnim = cloud.gameObject.AddComponent<Animator>();
            cloud.gameObject.AddComponent<rigidbodyMoveScript>();
            var rain = s.Obj("CloudRain", active: false);
            Trap(s, 30, "2-8", cloud.gameObject, rain);

            // 4-9: the laser is off while Nell stands on its footboard.
            var footboard = s.Add<Animator>("Footboard");
            var laser = s.Obj("Lazer");
            var click = P.Sound(s, "FootboardSound");
            Trap(s, 40, "4-9", footboard.gameObject, laser, click.gameObject);
            s.Load();

            // Before any trap fires, the spikes already run left from x 25, with the first past
            // 24.9 after 0.5 s, while the frozen ground stays at y 0.
            Host.Run(0.5f);
            Assert.True(spikes[0].transform.position.x < 24.9f);
            Assert.Equal(0f, ground.transform.position.y);

            // Stepping onto 2-7 starts the shake, shows the sound object and runs the pad's low
            // motor at full. 1.2 s later the ground is at -3 and all of that is undone.
            StepTo(nell, 0);
            Assert.True(follow.isShake);
            Assert.True(drop.audioSound.activeSelf);
            Assert.Equal(1f, Gamepad.current.lowFrequencyMotorSpeed);
            Host.Run(1.2f);
            Assert.Equal(-3f, ground.transform.position.y);
            Assert.False(drop.enabled);
            Assert.False(follow.isShake);
            Assert.False(drop.audioSound.activeSelf);
            Assert.Equal(0f, Gamepad.current.lowFrequencyMotorSpeed);

            // 2-4 shows the dead area and both sign parts, and throws the panel up and right with
            // gravity scale 3.
            StepTo(nell, 10);
            Assert.True(deadArea.activeSelf && signParts.All(p => p.activeSelf));
            Assert.Equal(3f, panel.gravityScale);
            Assert.True(panel.transform.position.x > 10 && panel.transform.position.y > 2);

            // 4-2 stops the spikes and lets them fall below their rail height of 3. 0.3 s later
            // the trap object is destroyed, which Unity's bool conversion reports as false.
            StepTo(nell, 20, 0.3f);
            Assert.All(spikes, b => Assert.Equal(0f, b.velocity.x));
            Assert.All(spikes, b => Assert.True(b.transform.position.y < 3));
            Host.Run(0.3f);
            Assert.False(spikeTrap);

            // 2-8 plays the cloud's attack state, carries it right past x 31 and shows the rain.
            StepTo(nell, 30, 0.5f);
            Assert.True(cloudAnim.GetCurrentAnimatorStateInfo(0).IsName("Cloud1Attack"));
            Assert.True(cloud.transform.position.x > 31 && rain.activeSelf);

            // 4-9 holds only while Nell stands in the zone: the laser is off and the footboard
            // pressed with its click. At x 45, both are back.
            StepTo(nell, 40);
            Assert.False(laser.activeSelf);
            Assert.True(footboard.GetCurrentAnimatorStateInfo(0).IsName("Footboard(Active)"));
            Assert.True(click.isPlaying);
            StepTo(nell, 45);
            Assert.True(laser.activeSelf);
            Assert.True(footboard.GetCurrentAnimatorStateInfo(0).IsName("Footboard"));
        }

        [Fact]
        public void TrapsSetTheSpikeGroupMovingAndFellTheTree()
        {
            var s = Scene();
            var nell = P.Nell(s, new Vector3(-20, 0, 0));
            var group = s.Add<SpikeGroup4_4Script>("SpikeGroup4_4");
            // The group script starts disabled so the group cannot move before trap 4-3 enables
            // it. The group then leaves the origin, and the trap destroys itself.
            group.enabled = false;
            var rumble = P.Sound(s, "SpikeSound");
            var groupTrap = Trap(s, 0, "4-3", group.gameObject, rumble.gameObject);
            var tree = s.Add<TreeFellScript1_3>("Tree");
            var crack = P.Sound(s, "TreeSound");
            Trap(s, 10, "3-4", tree.gameObject, crack.gameObject);
            s.Load();
            Host.Run(0.5f);
            Assert.Equal(Vector3.zero, group.transform.position);

            StepTo(nell, 0, 0.5f);
            Assert.True(group.enabled && rumble.isPlaying);
            Assert.NotEqual(Vector3.zero, group.transform.position);
            Assert.False(groupTrap);

            // Trap 3-4 plays the crack, and within 1.5 s the tree has turned to 270 degrees on z.
            StepTo(nell, 10);
            Assert.True(crack.isPlaying);
            Host.Run(1.5f);
            Assert.Equal(270f, tree.transform.eulerAngles.z, 2);
        }

        [Fact]
        public void AFireballBreaksTheStoneWhichTipsTheSpikeGroupDown()
        {
            var s = Scene();
            var follow = P.CameraFollow(s);
            var stone = P.Zone(s, "Stone", Vector3.zero, Vector2.one);
            stone.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            var explosion = s.Obj("StoneExplosion", stone.transform, false);
            var anim = s.Add<Animator>("StoneAnim", stone.transform);
            var spikes = s.Add<SpikeGroup1_3Script>("SpikeGroup1_3");
            SceneBuilder.With(stone.gameObject.AddComponent<StoneScript>(), "cameraFollow", follow, "explosionGameobject", explosion,
                "anim", anim, "chargeSoundEffect", s.Obj("Charge", active: false), "boomSoundEffect", s.Obj("Boom", active: false),
                "targetObject", spikes.gameObject, "is1_3Stage", true);
            // No trap is involved: the fireball moves right at 10 per second from x -3. Its edge
            // at -2.5 reaches the stone's edge at -0.5 after 2 units, in about 0.2 s, inside the
            // first 0.3 s run.
            var fireball = P.Zone(s, "FireBall", new Vector3(-3, 0, 0), Vector2.one).gameObject.AddComponent<Rigidbody2D>();
            fireball.bodyType = RigidbodyType2D.Kinematic;
            fireball.velocity = new Vector2(10, 0);
            s.Load();

            Host.Run(0.3f);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("stoneBreak"));
            Assert.True(follow.isShake);
            // After 2 s more, the stone is inactive and its explosion is shown at the scene root,
            // and the shake has ended. 1.1 s after that, the spike group has turned to 270
            // degrees.
            Host.Run(2f);
            Assert.False(stone.gameObject.activeSelf);
            Assert.True(explosion.activeSelf);
            Assert.Null(explosion.transform.parent);
            Assert.False(follow.isShake);
            Host.Run(1.1f);
            Assert.Equal(270f, spikes.transform.eulerAngles.z, 2);
        }

        [Fact]
        public void TheTraceBreaksTheCellsItNamesAsTheBlockFallsPastThem()
        {
            var s = Scene();
            var tiles = P.Tiles(s);
            var wall = P.Tile("wall");
            // Fills a 4 by 8 block of wall cells, x 204 to 207 and y -9 to -2, for trace 6-8 to
            // break.
            for (int y = -9; y <= -2; y++)
                for (int x = 204; x <= 207; x++) tiles.tilemap.SetTile(new Vector3Int(x, y, 0), wall);
            var block = Body(s, "FallingBlock", new Vector3(206, -6, 0), RigidbodyConstraints2D.None);
            block.bodyType = RigidbodyType2D.Kinematic;
            // Falling at 5 per second from y -6, the block is at -6 - 5 × 0.65 = -9.25 after the
            // first run.
            block.velocity = new Vector2(0, -5);
            var after = s.Obj("AfterFall", active: false);
            var trace = s.Add<TrapTraceScript>("TrapTrace6-8");
            trace.actionNumber = "6-8";
            trace.targetObjects = new[] { block.gameObject, tiles.gameObject, after };
            // traceOpen starts the trace. It is expected to turn false once every named cell is
            // gone and the after-fall object shows.
            trace.traceOpen = true;
            s.Load();

            Host.Run(0.65f);                                     // the block at about y -9.25
            Assert.False(tiles.tilemap.HasTile(new Vector3Int(206, -2, 0)));
            Assert.True(tiles.tilemap.HasTile(new Vector3Int(204, -2, 0)));   // row -2 names only 206 and 207
            Assert.False(tiles.tilemap.HasTile(new Vector3Int(204, -4, 0)));
            Assert.True(tiles.tilemap.HasTile(new Vector3Int(204, -5, 0)));
            Assert.False(after.activeSelf);

            Host.Run(2f);
            Assert.False(tiles.tilemap.HasTile(new Vector3Int(205, -9, 0)));
            Assert.True(after.activeSelf);
            Assert.False(trace.traceOpen);
        }

        [Fact]
        public void TheRisingPlantCarriesNellAndLetsHerGoWhenSheStepsOff()
        {
            var s = Scene();
            var plant = s.Add<BoxCollider2D>("RG_Plant");
            plant.size = new Vector2(3, 0.5f);
            plant.transform.position = new Vector3(0, -1.85f, 0);
            plant.gameObject.AddComponent<RG_PlantMoveScript>();
            // She starts 0.65 above the plant's centre, since -1.2 - (-1.85) = 0.65, and is
            // expected to ride at 0.6 to 0.65 above it.
            var nell = NellTests.Nell(s);                         // her body and its child colliders land on it
            nell.transform.position = new Vector3(0, -1.2f, 0);
            s.Load();

            Host.Run(0.1f);
            // Landing parents her to the plant and sets isUseSpLayer, and her hurt area stays her
            // own child.
            Assert.Same(plant.transform, nell.transform.parent);
            Assert.Same(nell.transform, nell.hurtArea.transform.parent);
            Assert.True(nell.isUseSpLayer);
            Host.Run(2f);
            Assert.True(plant.transform.position.y > 1);
            Assert.InRange(nell.transform.position.y - plant.transform.position.y, 0.6f, 0.65f);

            nell.transform.position = new Vector3(10, 3, 0);     // she jumps off
            Host.Run(0.1f);
            // Leaving the plant unparents her and clears isUseSpLayer.
            Assert.Null(nell.transform.parent);
            Assert.False(nell.isUseSpLayer);
        }

        [Fact]
        public void TheWallSwitchShowsItsButtonWhileNellStandsAtItAndMovesTheGateWhenPressed()
        {
            var s = Scene();
            var nell = P.Nell(s, new Vector3(-10, 0, 0));
            var zone = P.Zone(s, "Switch", Vector3.zero, new Vector2(2, 2));
            var gate = s.Add<AudioSource>("Gate", s.Obj("GateFrame").transform);
            var button = s.Add<Button>("SwitchButton", active: false);
            var anim = s.Add<Animator>("SwitchAnim");
            var sound = P.Sound(s, "SwitchSound");
            // Action 1-4-2 has the gate as its only target. The gate's AudioSource sits under a
            // frame object, so its localPosition is what moves.
            var sw = SceneBuilder.With(zone.gameObject.AddComponent<SwitchButtonScript>(), "actionNumber", "1-4-2", "anim", anim,
                "audioSource", sound, "targetObject", new[] { gate.gameObject });
            sw.switchButton = button.gameObject;
            sw.switchButtonGroup = s.Obj("SwitchButtonGroup", active: false);
            button.onClick.AddListener(sw.SwitchPush);           // the button's On Click in the scene
            s.Load();

            // Before Nell arrives, the button is hidden and the switch rests in its open state.
            Host.Run(0.1f);
            Assert.False(button.gameObject.activeSelf);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("switch-LROpen"));
            StepTo(nell, 0);
            Assert.True(button.gameObject.activeSelf && sw.switchButtonGroup.activeSelf);

            // The first press plays the sound, moves the gate to local y -4 within 2.1 s and
            // closes the switch. The second press brings the gate back to 0 and reopens it.
            Host.Click(button);
            Host.Frame();
            Assert.True(sound.isPlaying);
            Host.Run(2.1f);
            Assert.Equal(-4f, gate.transform.localPosition.y);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("switch-LRClose"));

            Host.Click(button);
            Host.Run(2.1f);
            Assert.Equal(0f, gate.transform.localPosition.y);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("switch-LROpen"));

            // Leaving the 2 by 2 zone hides the button and its group again.
            StepTo(nell, -10);
            Assert.False(button.gameObject.activeSelf || sw.switchButtonGroup.activeSelf);
        }

        // What trips a trap: Nell's hurt zone, a combo or the key mouse; not Nell's body itself.
        [Theory]
        [InlineData("PlayerHurtZone", true)]
        [InlineData("Combo", true)]
        [InlineData("KeyMouse", true)]
        [InlineData("Nell", false)]
        public void ATrapFiresForNellsHurtZoneAComboOrTheKeyMouse(string entering, bool fires)
        {
            var s = Scene();
            var shown = s.Obj("TrapTarget", active: false);
            // Trap 2-1 has one hidden target, and showing it counts as the trap firing.
            Trap(s, 0, "2-1", shown);
            // The object built through P.Zone with the given name is what enters the zone.
            var thing = P.Zone(s, entering, new Vector3(-5, 0, 0), Vector2.one).gameObject.AddComponent<Rigidbody2D>();
            thing.bodyType = RigidbodyType2D.Kinematic;
            s.Load();
            Host.Frame();

            StepTo(thing, 0);
            Assert.Equal(fires, shown.activeSelf);
        }

        // The spring and the pit act on whatever body enters: Nell or a mouse.
        [Fact]
        public void TheSpringLaunchesAMouseAndThePitTakesNellAway()
        {
            var s = Scene();
            var mouse = s.Add<Rigidbody2D>("Mouse");
            mouse.gameObject.tag = "Mouse";
            mouse.gameObject.AddComponent<BoxCollider2D>();
            mouse.bodyType = RigidbodyType2D.Kinematic;
            mouse.transform.position = new Vector3(-5, 0, 0);
            var spring = s.Add<Animator>("Spring");
            // 6-1 gets the spring first and its sound third, with null in the slot between.
            Trap(s, 0, "6-1", spring.gameObject, null, P.Sound(s, "SpringSound").gameObject);
            var nell = P.Nell(s, new Vector3(-20, 0, 0));
            var missed = s.Obj("MissPanel", active: false);
            // 6-2 is given only its fourth target, the miss panel.
            Trap(s, 20, "6-2", null, null, null, missed);
            s.Load();
            Host.Run(0.6f);

            // Within 0.05 s, the spring animates, sets the mouse's y velocity to 100 and freezes
            // its x position and rotation.
            StepTo(mouse, 0, 0.05f);
            Assert.True(spring.GetCurrentAnimatorStateInfo(0).IsName("springMove"));
            Assert.Equal(100f, mouse.velocity.y);
            Assert.Equal(RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation, mouse.constraints);

            // 6-2 moves Nell to y 9999, freezes her body and shows the miss panel.
            StepTo(nell, 20);
            Assert.Equal(9999f, nell.transform.position.y);
            Assert.Equal(RigidbodyConstraints2D.FreezeAll, nell.GetComponent<Rigidbody2D>().constraints);
            Assert.True(missed.activeSelf);
        }

        // Past checkpoint 2 of stage 1-2 the ground of trap 2-7 has already fallen: it starts dropped and hidden.
        [Fact]
        public void PastTheSecondCheckpointOfStage1_2TheFallingGroundIsAlreadyGone()
        {
            PlayerPrefs.SetInt("1-2", 2);
            var s = Scene();
            var drop = FallingGround(s, P.CameraFollow(s));
            s.Load();

            // Without stepping on any trap, the ground is inactive and marked isDrop within 1.5 s.
            Host.Run(1.5f);
            Assert.False(drop.gameObject.activeSelf);
            Assert.True(drop.isDrop);
        }

        // Bang's intro (trap Boss1-1): Nell is walked in and held at x 98; when the camera reaches the arena
        // the talk box opens on Text1-5-1A, once per try of the stage; read to its end, the fight starts.
        [Fact]
        public void BangsIntroHoldsNellTalksFromText1_5_1AAndStartsTheFightOnceRead()
        {
            var s = Scene();
            var nell = P.Nell(s, new Vector3(80, 0, 0));
            var rooms = s.Add<ProCamera2DRooms>("Camera");
            rooms.Rooms = new List<Room> { new Room() };
            rooms.transform.position = new Vector3(100, 0, 0);
            var box = P.TalkBox(s, nell.GetComponent<Rigidbody2D>());
            box.targetObj = P.Objs(s, "TalkTarget", 2);          // what the Bang lines move in and out of view
            var bang = s.Add<BossBangActionScript>("Bang", active: false);
            var bgm = P.Sound(s, "BangBGM");
            var intro = SceneBuilder.With(s.Add<talkBoxScript>("BangTalkBox", active: false), "talkBoxGroup", box, "bossBang", bang,
                "nell", nell, "startSound", new[] { bgm });
            var bangGroup = s.Obj("BangGroup", active: false);
            var wall = s.Obj("BossWall", active: false);
            // Target slots in order: Nell, the camera rooms, null, Bang's group, the intro talk
            // box, the boss wall and Bang.
            Trap(s, 95, "Boss1-1", nell.gameObject, rooms.gameObject, null, bangGroup, intro.gameObject, wall, bang.gameObject);
            s.Load();
            Host.Run(0.6f);

            // Entering sets the room height to 100, shows the wall and holds the right button,
            // with both control flags off.
            StepTo(nell, 95);
            Assert.Equal(100f, rooms.Rooms[0].Dimensions.y);
            Assert.True(wall.activeSelf && nell.isRightButtonPush);
            Assert.False(nell.isCanCtrlMoveSys || nell.isCanCtrlJumpSys);
            StepTo(nell, 99);
            Assert.Equal(98f, nell.transform.position.x);
            Assert.False(box.isShow);

            // Moving the camera to x 108 starts the intro. One frame later, the box and Bang's
            // group show and BangTalkBoxPart1 is set to 1.
            rooms.transform.position = new Vector3(108, 0, 0);
            Host.Frame();
            Assert.True(box.isShow && bangGroup.activeSelf);
            Assert.Equal(1, PlayerPrefs.GetInt("BangTalkBoxPart1"));
            P.WaitForLine(box);
            Assert.Equal("Huh...\nSo you are the fox who keeps using my prototypes without permission?", box.text.text);

            // Reading to the end sets Bang's action number to 1, plays the BGM and gives Nell her
            // controls back.
            P.ReadToEnd(box);
            Host.Frame();
            Assert.Equal(1, bang.actionNumber);
            Assert.True(bgm.isPlaying);
            Assert.True(nell.isCanCtrlMoveSys && nell.isCanCtrlJumpSys);
        }
    }
}
