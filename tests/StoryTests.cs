using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Each test builds its own scene. Stages 1-3, 1-6 and the city are covered through one shared
    /// rig, and the tutorial bear has its own scene.
    /// </summary>
    public class StoryTests
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so Host.Reset runs before each one. Some of
        /// these tests set saved keys ahead of Load.
        /// </summary>
        public StoryTests() => Host.Reset();

        class Stage
        {
            public Nell_Script nell;
            public TalkBoxGroupScript box;
            public GameObject trigger, leo, door;
        }

        // A stage's story trigger at x = 5 (with what it points at: Leo and the door behind him in 1-6), Nell
        // at x = 0, and the talk box whose chain ends call back the trigger (or Nell, in the city).
        static Stage Load(string stage, string number)
        {
            var s = new SceneBuilder();
            var st = new Stage { nell = TalkRig.Nell(s) };
            st.trigger = s.Obj("StoryTrigger");
            st.trigger.transform.position = new Vector3(5, 0, 0);
            st.trigger.AddComponent<BoxCollider2D>().isTrigger = true;
            st.leo = s.Obj("Leo");
            st.leo.AddComponent<Animator>();
            st.door = s.Obj("Door");
            // Only "1-3" and "1-6" are matched, so any other stage name gets the city script.
            MonoBehaviour story = stage == "1-3" ? st.trigger.AddComponent<Stage1_3StoryScript>()
                : stage == "1-6" ? st.trigger.AddComponent<Stage1_6StoryScript>()
                : (MonoBehaviour)st.trigger.AddComponent<StageCity1_1StoryScript>();
            var first = stage == "City" ? st.nell.gameObject : st.trigger;
            st.box = TalkRig.Box<TalkBoxGroupScript>(s, st.nell.GetComponent<Rigidbody2D>(), first, st.trigger);
            // The strings are the story script's field names, so they must follow any rename of
            // those fields.
            SceneBuilder.With(story, "scriptNumber", number, "nell", st.nell, "talkBoxGroup", st.box,
                "targetGameObject", new[] { st.leo, st.door });
            s.Load();
            Host.Run(0.6f);                                           // Nell's start-up lock is over
            return st;
        }

        /// <summary>
        /// Nell is placed directly rather than walked, so entering a trigger here is a jump in
        /// position followed by the given run time.
        /// </summary>
        static void Walk(Stage st, float x, float seconds)
        {
            st.nell.transform.position = new Vector3(x, 0, 0);
            Host.Run(seconds);
        }

        [Theory]
        [InlineData("1-3", "1", "1-3LeoRead1", "1-3-1L")]
        [InlineData("1-3", "2", "1-3LeoRead2", "1-3-15L")]
        [InlineData("1-6", "1", "1-6LeoRead", "1-6-1")]
        [InlineData("1-6", "2", "1-6TLeoRead", "1-6-T1")]
        [InlineData("City", "1", "CityStory1-1-1", "CityStory1-1-1")]
        [InlineData("City", "2", "CityStory1-2-1", "CityStory1-2-1")]
        public void EnteringATriggerLocksNellStartsItsTalkOnceAndMarksItRead(string stage, string number, string key, string line)
        {
            var st = Load(stage, number);
            Walk(st, 5, stage == "City" && number == "1" ? 2.1f : 0.1f);   // the city's first talk waits 2 s
            Assert.Equal(1, PlayerPrefs.GetInt(key));
            Assert.True(st.box.isShow);
            Assert.Equal(line, st.box.readNumber);
            Assert.False(st.nell.isCanCtrlMoveSys);
            Assert.False(st.nell.isCanCtrlJumpSys);
            // With its collider off, the trigger cannot fire a second time while Nell still
            // overlaps it.
            Assert.False(st.trigger.GetComponent<BoxCollider2D>().enabled);

            // Reads on until the box has closed and Nell's movement lock has been lifted.
            TalkRig.PlayUntil(st.box, () => !st.box.isShow && st.nell.isCanCtrlMoveSys);
            Assert.True(st.nell.isCanCtrlJumpSys);
            // Leaving to x = 20 and coming back makes a fresh entry. The 2.5 s outlasts the city's
            // 2 s wait, so a second talk would show if one were due.
            Walk(st, 20, 0.1f);
            Walk(st, 5, 2.5f);                                        // back in: no second talk
            Assert.False(st.box.isShow);
            Assert.True(st.nell.isCanCtrlMoveSys);
            if (stage == "1-6" && number == "2") Assert.True(st.door.activeSelf);   // the way on opens after the talk
        }

        [Theory]
        [InlineData("1-3", "1", "1-3LeoRead1")]
        [InlineData("1-3", "2", "1-3LeoRead2")]
        [InlineData("1-6", "1", "1-6LeoRead")]
        [InlineData("1-6", "2", "1-6TLeoRead")]
        public void ATriggerAlreadyReadIsGoneWhenTheStageLoadsAgain(string stage, string number, string key)
        {
            // The read key is saved before the scene loads, so the story script sees it from the
            // start.
            PlayerPrefs.SetInt(key, 1);
            var st = Load(stage, number);
            // A destroyed Unity object converts to false, so this checks that the trigger was
            // removed on load.
            Assert.False(st.trigger);
            Assert.Equal(stage == "1-3", (bool)st.leo);                // 1-6 takes Leo away with it
            Walk(st, 5, 0.5f);
            Assert.False(st.box.isShow);
            Assert.True(st.nell.isCanCtrlMoveSys);
        }
    

        // The tutorial's bear lies by two signs (the second shown once it was stomped); Nell's feet are her
        // attack zone, and the bear's hurt area only counts while she falls and no talk is open.
        [Fact]
        public void StompingTheTutorialBearTellsItsStoryOnceAndLocksTheSignsMeanwhile()
        {
            var s = new SceneBuilder();
            // Nell starts at x = 3, right over the bear, so only a fall is needed to reach it.
            var nell = TalkRig.Nell(s, 3);
            var body = nell.GetComponent<Rigidbody2D>();
            s.Obj("AttackZone", nell.transform).AddComponent<BoxCollider2D>().isTrigger = true;
            var bear = s.Obj("Tredre");
            bear.transform.position = new Vector3(3, -0.5f, 0);
            var anim = bear.AddComponent<Animator>();
            anim.Play("TredreLayNormalP1");
            // The bear's hurt area is a child of the bear. Its collider being on or off is how the
            // test sees whether a stomp can count.
            var hurt = s.Add<IsLifeCheck>("TredreHurtArea", bear.transform);
            hurt.gameObject.AddComponent<BoxCollider2D>();
            var box = TalkRig.Box<TalkBoxGroupScript>(s, body, nell.gameObject, bear);   // its story sends the bear to sleep
            var signs = new GameObject[2];
            for (int i = 0; i < 2; i++)
            {
                // Only the first sign is active at start. The second appears once the bear's story
                // has been told.
                signs[i] = s.Obj("Sign" + i, active: i == 0);
                // The signs sit at x = -5 and x = -8. The second position is where Nell is placed
                // later to read it.
                signs[i].transform.position = new Vector3(-5 - 3 * i, 0, 0);
                signs[i].AddComponent<BoxCollider2D>().isTrigger = true;
                SceneBuilder.With(signs[i].AddComponent<SighScript2>(), "talkBoxGroup", box, "readNumber", "T-TZ-" + (i + 1));
            }
            var tredre = SceneBuilder.With(bear.AddComponent<TredreSceneTScript>(), "nell", nell, "talkBoxGroup", box,
                "isLife", hurt, "animator", anim, "sigh", signs);
            s.Load();
            Host.Run(0.6f);
            Assert.False(hurt.GetComponent<BoxCollider2D>().enabled);  // standing on it does nothing

            // A downward velocity is what marks a fall. It is cleared again after one step so she
            // does not keep sinking.
            body.velocity = new Vector2(0, -0.5f);                    // she drops onto it
            Host.Run(0.1f);
            body.velocity = Vector2.zero;
            Assert.True(box.isShow);
            Assert.Equal("T-T7-1", box.readNumber);
            Assert.False(nell.isCanCtrlMoveSys);
            Assert.False(signs[0].activeSelf);
            Assert.True(signs[1].activeSelf);
            Assert.False(signs[1].GetComponent<SighScript2>().isCanRead);
            Assert.False(hurt.GetComponent<BoxCollider2D>().enabled);

            TalkRig.PlayUntil(box, () => !box.isShow);
            // One more frame gives the bear's script a chance to see the closed box before it
            // frees Nell and the second sign.
            Host.Frame();
            Assert.True(nell.isCanCtrlMoveSys);
            Assert.True(signs[1].GetComponent<SighScript2>().isCanRead);
            Assert.Equal(3, tredre.part);
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("TredreLayNormalP3"));

            // After the story, the same stomp only hurts the bear. The part number stays at 3 and
            // no talk opens.
            body.velocity = new Vector2(0, -0.5f);                    // a second stomp: hurt, no talk
            Host.Run(0.1f);
            body.velocity = Vector2.zero;
            Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("TredreHurt"));
            Assert.False(box.isShow);
            // 1.2 s lets the hurt reaction run out while the part number and Nell's control are
            // checked.
            Host.Run(1.2f);
            Assert.Equal(3, tredre.part);
            Assert.True(nell.isCanCtrlMoveSys);

            nell.transform.position = new Vector3(-8, 0, 0);         // at the second sign, Action reads it
            Host.Run(0.1f);
            Host.Tap(InputControllerScript.ActionKeyCode);
            Assert.True(box.isShow);
            Assert.Equal("T-TZ-2", box.readNumber);
            TalkRig.PlayUntil(box, () => !box.isShow);              // the sign, built after the box, leaves closed the talk
            Host.Run(0.5f);                                          // that its last line's Action ended
            Assert.False(box.isShow);
        }
    }
}
