/*
 * Tests the tutorial gate. Room builds a scene with four fake dummies, an idle Nell and a
 * DummyHurtCheckScript wired to them, loads it and advances one frame. Each test then drives time
 * and input through Host and checks the wall, the gate collider, the talk box and Nell's control
 * flags. The constructor resets Host, and xUnit builds a new instance for every test, so no scene
 * state carries over between tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class TutorialTests
    {
        public TutorialTests() => Host.Reset();

        /// <summary>
        /// Handles the tests read after Room returns.
        /// </summary>
        class Gate
        {
            public DummyHurtCheckScript check;
            public GameObject wall;
            public IsLifeCheck[] dummies;
            public Nell_Script nell;
            public TalkBoxGroupScript talkBox;
        }

        // The tutorial room: four training dummies, Nell (her script idle; only her flags are read) at the
        // gate's collider, and the wall the gate holds shut.
        static Gate Room(SceneBuilder s, bool nellAtGate)
        {
            var g = new Gate();
            var nellGo = s.Obj("Nell");
            // At x 0 her collider overlaps the gate's collider at x 0.5, and at x 20 it stays
            // clear of it.
            nellGo.transform.position = new Vector3(nellAtGate ? 0 : 20, 0, 0);
            var body = nellGo.AddComponent<Rigidbody2D>();
            // A kinematic body is not pulled by gravity, so Nell stays where she is placed.
            body.bodyType = RigidbodyType2D.Kinematic;
            nellGo.AddComponent<BoxCollider2D>();
            g.nell = nellGo.AddComponent<Nell_Script>();
            g.nell.enabled = false;
            g.talkBox = StagePieces.TalkBox(s, body);
            g.dummies = new IsLifeCheck[4];
            var dummies = new FakeDummyScript[4];
            for (int i = 0; i < 4; i++)
            {
                var d = s.Obj("FakeDummy" + i);
                // The dummies sit at x -10, -13, -16 and -19, well away from the gate.
                d.transform.position = new Vector3(-10 - 3 * i, 0, 0);
                g.dummies[i] = s.Add<IsLifeCheck>("DummyHurtArea", d.transform);
                dummies[i] = SceneBuilder.With(d.AddComponent<FakeDummyScript>(), "anim", s.Add<Animator>("DummyAnim", d.transform),
                    "isLifeCheck", g.dummies[i], "fanLight", s.Obj("FanLight", d.transform, false),
                    "lightSprite", new Sprite[2], "light", s.Add<SpriteRenderer>("Light", d.transform));
            }
            g.wall = s.Obj("Wall");
            var gate = s.Obj("TutorialGate");
            gate.transform.position = new Vector3(0.5f, 0, 0);
            gate.AddComponent<BoxCollider2D>();
            g.check = SceneBuilder.With(gate.AddComponent<DummyHurtCheckScript>(),
                "dummy", dummies, "wall", g.wall, "nell", g.nell, "talkBoxGroup", g.talkBox);
            s.Load();
            Host.Frame();
            return g;
        }

        [Fact]
        public void TheGateOpensOnlyOnceAllFourDummiesWereHit()
        {
            var g = Room(new SceneBuilder(), nellAtGate: false);
            for (int i = 0; i < 4; i++)
            {
                Assert.True(g.wall);
                g.dummies[i].isLife = false;                     // Nell's sword struck its hurt area
                // The wall must still stand before each hit, so any hit short of the fourth leaves
                // it in place.
                Host.Run(1.2f);
            }
            Assert.False(g.wall);
            // With its collider off, the open gate can no longer raise the talk box.
            Assert.False(g.check.GetComponent<BoxCollider2D>().enabled);
        }

        [Fact]
        public void BumpingTheClosedGateTypesItsLineHoldsNellAndFreesHerOnceRead()
        {
            var g = Room(new SceneBuilder(), nellAtGate: true);
            Host.Run(0.1f);
            Assert.True(g.talkBox.isShow);
            Assert.False(g.nell.isCanCtrlMoveSys);
            Assert.False(g.nell.isCanCtrlJumpSys);

            // Two seconds give the line time to finish typing before the text and buttons are
            // checked.
            Host.Run(2f);
            Assert.Equal("There are still some \"colleagues\" I have not said goodbye yet.", g.talkBox.text.text);
            Assert.True(g.talkBox.GetComponent<RectTransform>().rect.width >= 448f);   // widened open
            Assert.True(g.talkBox.readButton.activeSelf);
            Assert.False(g.talkBox.UIGroup.activeSelf);

            // Moving her off the gate keeps the closing box from being raised again.
            g.nell.transform.position = new Vector3(20, 0, 0);   // she stands back while reading
            Host.Tap(InputControllerScript.ActionKeyCode);
            Assert.False(g.talkBox.isShow);
            Assert.False(g.nell.isCanCtrlMoveSys);
            // Control returns after a delay, not on the tap itself.
            Host.Run(0.6f);
            Assert.True(g.nell.isCanCtrlMoveSys);
            Assert.True(g.nell.isCanCtrlJumpSys);
            Assert.False(g.check.isTalkBoxShow);
            // No dummy was hit, so the wall still stands.
            Assert.True(g.wall);
        }
    }
}
