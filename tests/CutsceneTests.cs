/*
 * Runs the game's cutscenes in a test host and checks their timelines: the shop's four stories,
 * the city opening, title and two street scenes, the beach, and a few small scene pieces. Each
 * test builds its objects with SceneBuilder, wires component fields by name/value pairs through
 * SceneBuilder.With, and calls Load. It then advances time with Host.Run or Host.Frame, or steps
 * dialogue with TalkRig.PlayUntil until a condition holds. The PlayerPrefs values the scenes
 * depend on, such as stage clears, seen stories and the language, are written before the scene is
 * built. Assertions are made at exact elapsed times, so changing a duration in a scene script
 * shifts the numbers here.
 */
using System.Linq;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class CutsceneTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so Host.Reset runs before each
        /// test.
        /// </summary>
        public CutsceneTests() => Host.Reset();

        static AudioSource Sound(SceneBuilder s, string name)
        {
            // Each source gets its own clip named after it.
            var a = s.Add<AudioSource>(name);
            // AudioClip.Create takes its length in samples: 44100 × 600 samples at 44100 Hz on one
            // channel is a 600-second clip. That is far longer than any test here runs, so no clip
            // reaches its end within a test.
            a.clip = AudioClip.Create(name, 44100 * 600, 1, 44100, false);
            return a;
        }

        /// <summary>
        /// Builds n sources named name plus index, e.g. Sounds(s, "Effect", 3) gives Effect0,
        /// Effect1 and Effect2.
        /// </summary>
        static AudioSource[] Sounds(SceneBuilder s, string name, int n) => Enumerable.Range(0, n).Select(i => Sound(s, name + i)).ToArray();

        /// <summary>
        /// Reads only layer 0 and only its current state; during a transition Unity still reports
        /// the state being left.
        /// </summary>
        static bool Playing(Animator a, string state) => a.GetCurrentAnimatorStateInfo(0).IsName(state);

        // The camera's shake presets, as the stage camera holds them.
        static void Shaker(SceneBuilder s)
        {
            var shake = s.Add<ProCamera2DShake>("Main Camera");
            // One default preset, so the camera's preset list is not empty.
            shake.ShakePresets.Add(ScriptableObject.CreateInstance<ShakePreset>());
        }

        // ---- Leo's shop ----

        class Shop
        {
            public ShopScenesCtrlScript ctrl;
            /// <summary>
            /// Index i holds the group ShopScenes1_(i+1); this same array is handed to the
            /// controller.
            /// </summary>
            public GameObject[] scenes = new GameObject[4];
            /// <summary>
            /// Same indexing as scenes; each script sits on a Scripted child of its group.
            /// </summary>
            public ShopScenesScriptCtrl[] scripted = new ShopScenesScriptCtrl[4];
            public TalkBoxGroupScript box;
            /// <summary>
            /// Shared objects every story is given; their active state tells when the playable shop
            /// is handed back.
            /// </summary>
            public GameObject shopCharacter, exitArea, platform, nell;
            /// <summary>
            /// The single body animator of each actor, read through Playing to check poses.
            /// </summary>
            public Animator leoFace, nellBody;
            public ShopScenesNellAnimatorScript nellActor;
        }

        // The shop: its controller, the four story scenes (each a group holding its script, inactive until
        // picked), the actors Nell and Leo, the fade, the sounds, and the playable shop the scenes hide.
        static Shop LoadShop()
        {
            var s = new SceneBuilder();
            var sh = new Shop();
            Shaker(s);
            // Nell is given -30 here while her actor stands at x = -25; the story test checks that
            // both end at one position.
            var nell = TalkRig.Nell(s, -30);
            sh.nell = nell.gameObject;
            sh.shopCharacter = s.Obj("ShopCharacter");
            sh.exitArea = s.Obj("ExitArea");
            sh.platform = s.Obj("PlatformCollider");
            sh.nellActor = s.Add<ShopScenesNellAnimatorScript>("NellActor");
            sh.nellActor.transform.position = new Vector3(-25, 0, 0);
            // Kinematic bodies are moved only by script, not by gravity or collisions.
            sh.nellActor.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            // The assignment inside the array also sets sh.nellBody to the very Animator the actor
            // holds as its only body part.
            sh.nellActor.body = new[] { sh.nellBody = s.Add<Animator>("NellBody", sh.nellActor.transform) };
            var leo = s.Add<ShopScenesLeoAnimatorScript>("LeoActor");
            leo.transform.localPosition = new Vector3(-15, 4, 0);
            leo.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            leo.body = new[] { sh.leoFace = s.Add<Animator>("LeoFace", leo.transform) };
            // The tea starts inactive and only story 2 receives it.
            var tea = s.Add<Image>("Tea", active: false);
            tea.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            // The BGM slider and the radio BGM source are passed as one group, to story 2 only.
            var bgmCtrl = new[] { s.Obj("BGMSlider"), Sound(s, "ShopRadioBGM").gameObject };
            var characters = new[] { sh.nellActor.gameObject, leo.gameObject };
            var fade = s.Add<Animator>("FadeOut");
            var bgm = Sound(s, "BGM");
            // Index i is story i + 1, and every group starts inactive, so any active group after
            // load was switched on by the scene code.
            for (int i = 0; i < 4; i++)
            {
                sh.scenes[i] = s.Obj("ShopScenes1_" + (i + 1), active: false);
                var go = s.Obj("Scripted", sh.scenes[i].transform);
                // The cast gives the nested conditional a common type, the ShopScenesScriptCtrl
                // base, so one variable can hold any of the four.
                ShopScenesScriptCtrl scene = i == 0 ? go.AddComponent<ShopScenesScripted1_1>()
                    : i == 1 ? go.AddComponent<ShopScenesScripted1_2>()
                    : i == 2 ? (ShopScenesScriptCtrl)go.AddComponent<ShopScenesScripted1_3>() : go.AddComponent<ShopScenesScripted1_4>();
                // From here to the With call on shopScenesLeoAnimatorScript, every story gets the
                // same objects, BGM, fade and actors.
                scene.shopCharacter = sh.shopCharacter;
                scene.bgmSound = bgm;
                scene.animatorFadeOut = fade;
                scene.exitArea = sh.exitArea;
                scene.characterGroup = characters;
                scene.platformCollider = sh.platform;
                scene.nellPlayer = sh.nell;
                SceneBuilder.With(scene, "shopScenesNellAnimatorScript", sh.nellActor, "shopScenesLeoAnimatorScript", leo);
                // Per-story extras: a bell for all but story 2, an explosion for stories 1 and 2.
                // Story 2 gets the tea, three effects and the BGM group, story 3 the radio
                // animator and four radio sounds, story 4 two jump sounds.
                if (i != 1) SceneBuilder.With(scene, "bellSound", Sound(s, "Bell"));
                if (i < 2) SceneBuilder.With(scene, "explosionSound", Sound(s, "Explosion"));
                if (i == 1) SceneBuilder.With(scene, "teaImage", tea, "otherEffectSound", Sounds(s, "Effect", 3), "bmgCtrlGroup", bgmCtrl);
                if (i == 2) SceneBuilder.With(scene, "radioAnimator", s.Add<Animator>("Radio"), "otherEffectSound", Sounds(s, "Radio", 4));
                if (i == 3) SceneBuilder.With(scene, "otherEffectSound", Sounds(s, "Jump", 2));
                sh.scripted[i] = scene;
            }
            // The box is built after the loop because it is given the four Scripted objects as
            // targets, in story order; the 1-3 test counts story 3's as the third.
            sh.box = TalkRig.Box<TalkBoxGroupScript>(s, nell.GetComponent<Rigidbody2D>(), sh.scripted.Select(x => x.gameObject).ToArray());
            // A second pass, since the box must exist before it can be handed to each story.
            foreach (var scene in sh.scripted) scene.talkBoxGroup = sh.box;
            // Only the controller receives the groups array, so choosing which group to activate
            // is left to it.
            sh.ctrl = SceneBuilder.With(s.Add<ShopScenesCtrlScript>("ShopScenesCtrl"), "shopcharacter", sh.shopCharacter,
                "shopScenesScripted", sh.scenes);
            s.Load();
            // One frame runs after Load so callers can read which group is active right away.
            Host.Frame();
            return sh;
        }

        // The first `cleared` stages (1-1, 1-2, 1-3, 1-6) are clear and the first `seen` of their stories seen.
        [Theory]
        [InlineData(0, 0, 0)]
        [InlineData(1, 0, 1)]
        [InlineData(2, 1, 2)]
        [InlineData(3, 2, 3)]
        [InlineData(4, 3, 4)]
        [InlineData(4, 4, 0)]
        [InlineData(4, 0, 1)]
        public void TheShopPlaysTheFirstStoryWhoseStageIsClearAndStoryUnseen(int cleared, int seen, int expected)
        {
            // The fourth story is tied to stage 1-6, not 1-4.
            var stages = new[] { "1-1", "1-2", "1-3", "1-6" };
            for (int i = 0; i < cleared; i++) PlayerPrefs.SetInt("StageClear" + stages[i], 1);
            // Story flags are numbered 1-1 to 1-4 even where the stage name differs.
            for (int i = 0; i < seen; i++) PlayerPrefs.SetInt("StoryComplete1-" + (i + 1), 1);
            var sh = LoadShop();
            // Exactly the expected group is active, and none when expected is 0. Traced: cleared
            // 3, seen 2 gives story 3, the first with a clear stage and no seen flag; cleared 4,
            // seen 4 gives none; cleared 4, seen 0 gives story 1.
            for (int i = 0; i < 4; i++) Assert.Equal(i + 1 == expected, sh.scenes[i].activeSelf);
        }

        [Theory]
        [InlineData(1, "StageClear1-1")]
        [InlineData(2, "StageClear1-2")]
        [InlineData(3, "StageClear1-3")]
        [InlineData(4, "StageClear1-6")]
        public void EachShopStoryRunsItsStepsAndLinesThenMarksItselfSeenAndHandsBackTheShop(int story, string clear)
        {
            // Only this story's own stage is cleared, plus all earlier stories seen. For story 4,
            // stages 1-1 to 1-3 stay uncleared and it still plays.
            PlayerPrefs.SetInt(clear, 1);
            for (int i = 1; i < story; i++) PlayerPrefs.SetInt("StoryComplete1-" + i, 1);
            var sh = LoadShop();
            Assert.True(sh.scenes[story - 1].activeSelf);
            // While a story runs, the exit and the playable shop are hidden and the shared BGM is
            // silent.
            Assert.False(sh.exitArea.activeSelf);
            Assert.False(sh.shopCharacter.activeSelf);
            Assert.False(sh.scripted[story - 1].bgmSound.isPlaying);

            // The story's own seen flag being written is taken as its end.
            TalkRig.PlayUntil(sh.box, () => PlayerPrefs.GetInt("StoryComplete1-" + story) == 1);
            Assert.False(sh.box.isShow);
            Assert.True(sh.exitArea.activeSelf);
            Assert.True(sh.shopCharacter.activeSelf);
            Assert.True(sh.platform.activeSelf);
            // The actor is gone once the playable shop is back.
            Assert.False(sh.nellActor.gameObject.activeSelf);
            Assert.Equal(sh.nellActor.transform.position, sh.nell.transform.position);   // Nell takes over where her actor stood
            // The story group itself is only switched off later; 2.1 s after the flag is enough.
            Host.Run(2.1f);
            Assert.False(sh.scenes[story - 1].activeSelf);
        }
    

        // The talk box's chain for 1-3 turns to the 1-3 scene (the third target) at C4 and C6; on the radio
        // call Leo's face and the caller's sound-only portrait change with each line.
        [Fact]
        public void TheShop13LinesSetLeoAndNellsPosesAndTheSpeakersPortraits()
        {
            // Exactly the state that selects story 3: its stage clear and stories 1 and 2 seen.
            PlayerPrefs.SetInt("StageClear1-3", 1);
            PlayerPrefs.SetInt("StoryComplete1-1", 1);
            PlayerPrefs.SetInt("StoryComplete1-2", 1);
            var sh = LoadShop();
            // PlayUntil stops as soon as the condition holds, so the poses checked are those
            // present when that line is reached.
            TalkRig.PlayUntil(sh.box, () => sh.box.readNumber == "Shop-1-C4");
            Assert.True(Playing(sh.leoFace, "Sumg"));
            Assert.True(Playing(sh.nellBody, "Duck"));
            TalkRig.PlayUntil(sh.box, () => sh.box.readNumber == "Shop-1-C6");
            Assert.True(Playing(sh.leoFace, "Talkoffended"));
            Assert.True(Playing(sh.nellBody, "Idle"));
            TalkRig.PlayUntil(sh.box, () => sh.box.readNumber == "Shop-1-C14");   // Leo on the radio: the portraits
            // At C14 Leo's portrait is checked against 6 and the sound-only one against 0; at C15
            // they are 0 and 1, with Nell's at 0.
            Assert.True(TalkRig.Shown(sh.box.leoImage, 6) && TalkRig.Shown(sh.box.soundOnlyImage, 0));   // take turns
            TalkRig.PlayUntil(sh.box, () => sh.box.readNumber == "Shop-1-C15");
            Assert.True(TalkRig.Shown(sh.box.leoImage, 0) && TalkRig.Shown(sh.box.soundOnlyImage, 1));
            Assert.True(TalkRig.Shown(sh.box.nellImage, 0));
        }
    

        // ---- the city ----

        static Text Caption(SceneBuilder s, string name, Transform parent = null)
        {
            var t = s.Add<Text>(name, parent, false);
            // Alpha 0, so any fade-in starts from invisible.
            t.color = new Color(1, 1, 1, 0);
            return t;
        }

        // The city's opening: the camera pans left while captions (English or Chinese, each fading in as
        // it shows) come and go, then ProCamera2D takes the camera over.
        [Fact]
        public void TheCityOpeningPansTheCameraShowsAndFadesItsCaptionsThenHandsOverTheCamera()
        {
            // Language 1 is paired here with the ch captions; by the end no en caption is active.
            PlayerPrefs.SetInt("Language", 1);
            var s = new SceneBuilder();
            var camera = s.Obj("Main Camera");
            var pro = camera.AddComponent<ProCamera2D>();
            // ProCamera2D starts off; it is checked to switch on only after the pan, between 20.9
            // s and 21.1 s.
            pro.enabled = false;
            // Eleven captions per language; index 5 is an inactive Image rather than a Text.
            GameObject[] Captions(string lang) => Enumerable.Range(0, 11).Select(i => i == 5
                ? s.Add<Image>(lang + i, active: false).gameObject
                : Caption(s, lang + i).gameObject).ToArray();
            var ch = Captions("ch");
            var en = Captions("en");
            // Only ch[0] gets a CityTestShowScript: 1 s to show, 5 s to keep, 1 s to hide, target
            // x 30.
            SceneBuilder.With(ch[0].AddComponent<CityTestShowScript>(), "showTime", 1f, "keepTime", 5f, "hideTime", 1f, "targetPositionX", 30f);
            SceneBuilder.With(s.Add<CitySceneScript>("CityScene"), "mainCamera", camera, "proCamera2D", pro,
                "bgm_M", Sound(s, "BGM_M"), "chText", ch, "enText", en);
            s.Load();

            // Running totals after load: 3 s, 4.2 s, then 10.1, 13.2, 20.9, 21.1 and 32.2 s.
            Host.Run(3f);
            Assert.False(ch[0].activeSelf);
            Host.Run(1.2f);
            Assert.True(ch[0].activeSelf);
            Assert.Equal(1, ch[0].GetComponent<Text>().color.a, 2);          // faded in over its second
            // By 4.2 s the camera has moved left to x = -4.2.
            Assert.Equal(-4.2f, camera.transform.position.x, 1);
            Host.Run(5.9f);                                                 // 10.1 s
            Assert.True(ch[1].activeSelf);
            Host.Run(3.1f);                                                 // 13.2 s
            Assert.Equal(0, ch[1].GetComponent<Text>().color.a, 2);
            Host.Run(7.7f);                                                 // 20.9 s
            Assert.False(pro.enabled);
            // At 20.9 s the camera is still between -20 and -19; by 21.1 s it is exactly -20 with
            // ProCamera2D on.
            Assert.InRange(camera.transform.position.x, -20, -19);
            Host.Run(0.2f);
            Assert.True(pro.enabled);
            Assert.Equal(-20, camera.transform.position.x, 3);
            Host.Run(11.1f);
            // Indices 5, 8 and 9 are not checked at the end.
            Assert.True(new[] { 0, 1, 2, 3, 4, 6, 7, 10 }.All(i => ch[i].activeSelf));
            Assert.DoesNotContain(en, t => t.activeSelf);
        }

        [Fact]
        public void TheCityTitleSlidesInAndAfterSixSecondsSlidesOutAndCloses()
        {
            var s = new SceneBuilder();
            var group = s.Obj("TitleGroup");
            var title = s.Add<Image>("Title", group.transform);
            // The title starts at x = -100, fully transparent, inside an active group.
            title.transform.localPosition = new Vector3(-100, 5, 0);
            title.color = new Color(1, 1, 1, 0);
            title.gameObject.AddComponent<CityTitleShowScript>();
            s.Load();
            Host.Run(0.4f);
            // By 0.4 s it has reached x = 47 and full alpha.
            Assert.Equal(47, title.transform.localPosition.x, 3);
            Assert.Equal(1, title.color.a, 3);
            Host.Run(6f);
            // At 6.4 s it is 20 units further right and transparent again, with its group still
            // on; by 7.9 s the group is off.
            Assert.Equal(67, title.transform.localPosition.x, 3);
            Assert.Equal(0, title.color.a, 3);
            Assert.True(group.activeSelf);
            Host.Run(1.5f);
            Assert.False(group.activeSelf);
        }

        class Street
        {
            public TalkBoxGroupScript box;
            /// <summary>
            /// Three objects per set; only index 1 carries a text script.
            /// </summary>
            public GameObject[] sp1, sp2;
            /// <summary>
            /// Four letters under sp1[1] and five words under sp2[1], revealed one by one.
            /// </summary>
            public Text[] sp1Texts, sp2Texts;
            public Text caption;
            public Animator kusaka, anne;
        }

        // The street scene of the city chapter (CitySceneAnimation1): Anne and Kusaka, the camera, the
        // special texts (one per language, each with its letters), the sounds and the fade to the next scene.
        static Street LoadStreet()
        {
            var s = new SceneBuilder();
            var st = new Street();
            Shaker(s);
            var nell = TalkRig.Nell(s);
            var scene = s.Obj("CitySceneAnimation1");
            st.box = TalkRig.Box<TalkBoxGroupScript>(s, nell.GetComponent<Rigidbody2D>(), scene);
            st.caption = s.Add<Text>("Caption");
            var spGroup = s.Obj("SPText1Group");
            // The sp1 objects start inactive under an active SPText1Group; sp2 has no group.
            st.sp1 = Enumerable.Range(0, 3).Select(i => s.Obj("SPText1_" + i, spGroup.transform, false)).ToArray();
            st.sp2 = Enumerable.Range(0, 3).Select(i => s.Obj("SPText2_" + i, active: false)).ToArray();
            // Letters and words start at alpha 0 under the middle object of each set.
            st.sp1Texts = Enumerable.Range(0, 4).Select(i => Caption(s, "Letter" + i, st.sp1[1].transform)).ToArray();
            st.sp2Texts = Enumerable.Range(0, 5).Select(i => Caption(s, "Word" + i, st.sp2[1].transform)).ToArray();
            SceneBuilder.With(st.sp1[1].AddComponent<CitySceneAnimation1SPText1>(), "text", st.sp1Texts.Select(t => t.gameObject).ToArray());
            SceneBuilder.With(st.sp2[1].AddComponent<CitySceneAnimation1SPText2>(), "text", st.sp2Texts.Select(t => t.gameObject).ToArray());
            var bgm2 = Sound(s, "BGM2");
            bgm2.gameObject.AddComponent<BGMVolumeCtrlScript>();
            var fade = s.Add<FadeInOutScript>("Fade");
            // The fade's animNew is a child animator; the beach test reads its state.
            SceneBuilder.With(fade, "animNew", s.Add<Animator>("NewFade", fade.transform));
            SceneBuilder.With(scene.AddComponent<CitySceneAnimation1>(), "text", st.caption, "talkBoxGroup", st.box,
                "backGround", s.Add<Image>("Background").gameObject, "cameraObject", s.Obj("Camera"), "bgm", Sound(s, "BGM"),
                "bgm2", bgm2, "anneAnimator", st.anne = s.Add<Animator>("Anne"), "kusakaAnimator", st.kusaka = s.Add<Animator>("Kusaka"),
                "anneSign", s.Obj("AnneSign", active: false), "spText1", st.sp1, "spText2", st.sp2,
                "explosionSound", Sound(s, "Explosion"), "glassPower", s.Obj("GlassPower", active: false),
                "glassSound", Sounds(s, "Glass", 1), "fadeInOutScript", fade);
            s.Load();
            return st;
        }

        /// <summary>
        /// True when the active scene has this build index; used to detect the scene change.
        /// </summary>
        static bool Loaded(int index) => UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == index;

        [Fact]
        public void TheCityStreetSceneRunsItsStepsAndSpecialTextsThenLoadsTheNextScene()
        {
            PlayerPrefs.SetInt("Language", 1);
            var st = LoadStreet();
            // Language is 1, so the Chinese caption is expected by 3.1 s.
            Host.Run(3.1f);
            Assert.Equal("几分钟前……", st.caption.text);
            // By 7.1 s the talk box is open on its first line.
            Host.Run(4f);
            Assert.True(st.box.isShow);
            Assert.Equal("City1-1-1", st.box.readNumber);

            TalkRig.PlayUntil(st.box, () => st.sp1[1].activeSelf);          // Kusaka pushes Anne: the shout shows
            Assert.True(Playing(st.kusaka, "Push"));
            // Only the middle shout object turns on.
            Assert.False(st.sp1[0].activeSelf || st.sp1[2].activeSelf);
            Host.Run(0.2f);
            // At 0.2 s one of four letters shows; at 0.6 s all four, with Anne in Hurt.
            Assert.Equal(new[] { true, false, false, false }, st.sp1Texts.Select(t => t.gameObject.activeSelf));
            Host.Run(0.4f);
            Assert.All(st.sp1Texts, t => Assert.True(t.gameObject.activeSelf));
            Assert.True(Playing(st.anne, "Hurt"));

            TalkRig.PlayUntil(st.box, () => st.sp2[1].activeSelf);
            // The second special text opens on line City1-1-42.
            Assert.Equal("City1-1-42", st.box.readNumber);
            Host.Run(0.15f);                                               // a word each tenth of a second
            // At 0.15 s two of five words show; at 0.55 s all five, and the script is disabled.
            Assert.Equal(new[] { true, true, false, false, false }, st.sp2Texts.Select(t => t.gameObject.activeSelf));
            Host.Run(0.4f);
            Assert.All(st.sp2Texts, t => Assert.True(t.gameObject.activeSelf));
            Assert.False(st.sp2[1].GetComponent<CitySceneAnimation1SPText2>().enabled);

            // The talk is played on until build index 13 is the active scene; 20 is passed on to
            // PlayUntil.
            TalkRig.PlayUntil(st.box, () => Loaded(13), 20);
        }

        [Fact]
        public void TheSecondCitySceneTalksThenJumpsToItsNextScene()
        {
            var s = new SceneBuilder();
            var nell = TalkRig.Nell(s);
            var scene = s.Obj("CitySceneAnimation2");
            var box = TalkRig.Box<TalkBoxGroupScript>(s, nell.GetComponent<Rigidbody2D>(), scene);
            SceneBuilder.With(scene.AddComponent<CitySceneAnimation2>(), "talkBoxGroup", box);
            s.Load();
            // The first line is up 2.1 s after load.
            Host.Run(2.1f);
            Assert.Equal("City2-1-1", box.readNumber);
            TalkRig.PlayUntil(box, () => !box.isShow);
            // Closing the talk does not load scene 14 at once; it is active 2.1 s later.
            Assert.False(Loaded(14));
            Host.Run(2.1f);
            Assert.True(Loaded(14));
        }
    

        // ---- the beach ----

        static GameObject Actor(SceneBuilder s, string name, float x, float y)
        {
            var go = s.Obj(name);
            go.transform.position = new Vector3(x, y, 0);
            go.AddComponent<Animator>();
            go.AddComponent<SpriteRenderer>();
            // Gravity scale 0 keeps the actor in place unless a script moves it or changes the
            // scale.
            go.AddComponent<Rigidbody2D>().gravityScale = 0;
            return go;
        }

        // The beach (SandSceneScript): the crab and the barrel, Nell (and her tail), Leo behind his mask on
        // the boat, the shaking camera, the sea sound that fades and the fade back to the menu.
        [Fact]
        public void TheBeachSceneRunsItsStepsAndTalkThenReturnsToTheMenu()
        {
            // Language, the silence flag and the volume are written before the scene is built.
            PlayerPrefs.SetInt("Language", 1);
            PlayerPrefs.SetInt("VolumeSilence", 1);
            PlayerPrefs.SetFloat("Volume", 1);
            var s = new SceneBuilder();
            Shaker(s);
            var crab = Actor(s, "Crabout", -8, -2);
            var crabTarget = s.Obj("CraboutTarget");
            var camera = s.Obj("Camera");
            var pro = camera.AddComponent<ProCamera2D>();
            // A placeholder target, which the scene is checked to replace with the crab target's
            // transform.
            pro.CameraTargets.Add(new CameraTarget());
            var follow = camera.AddComponent<CameraFollow>();
            follow.camera = camera;
            var shakeCheck = camera.AddComponent<CameraShakeCheck>();
            var shake = s.Obj("TargetShake");
            var barrel = s.Obj("FloatingBarrel");
            var explosion = s.Obj("Explosion", active: false);
            var nell = Actor(s, "NellActor", -4, -1.8f);
            var leo = Actor(s, "LeoActor", 8, 6);
            var mask = s.Obj("LeoMask");
            var sea = Sound(s, "Sea");
            var volume = sea.gameObject.AddComponent<BGMVolumeCtrlScript>();
            var fader = s.Obj("SeaFader");
            var seaFade = SceneBuilder.With(s.Add<SandSoundFadeIn>("SandSoundFadeIn"), "bGMVolumeCtrlScript", volume, "target", fader);
            var fade = s.Add<FadeInOutScript>("Fade");
            var fadeAnim = s.Add<Animator>("NewFade", fade.transform);
            SceneBuilder.With(fade, "animNew", fadeAnim);
            var scene = s.Obj("SandScene");
            // The box gets a second TalkRig Nell for its body, while the scene's Nell actor is
            // passed as another target.
            var box = TalkRig.Box<TalkBoxGroupScript>(s, TalkRig.Nell(s).GetComponent<Rigidbody2D>(), scene, nell);
            SceneBuilder.With(scene.AddComponent<SandSceneScript>(), "proCamera2D", pro,
                "cameraTarget", new CameraTarget { TargetTransform = crabTarget.transform }, "crabout", crab, "craboutTar", crabTarget,
                "cameraShakeCheck", shakeCheck, "cameraFollow", follow, "targetShake", shake, "sailboat", s.Obj("Sailboat"),
                "floatingbarrel", barrel, "explosion", explosion, "nell", nell, "nellTail", Actor(s, "NellTail", -4, -1.8f),
                "jumpSound", Sound(s, "Jump"), "littleJumpSound", Sound(s, "LittleJump"), "leo", leo,
                "jumpBigSound", Sound(s, "JumpBig"), "leoMask", mask, "talkBoxGroupScript", box, "fadeAll", fade,
                "sandSoundFadeIn", seaFade);
            s.Load();

            // Checkpoints after load: 10 s, 11.2 s, 12.5 s and 17.6 s.
            Host.Run(10f);
            Assert.Same(crabTarget.transform, pro.CameraTargets[0].TargetTransform);
            Assert.Equal(shake.transform.localPosition.x, follow.shakeForce, 2);   // the camera shakes as the target says
            Assert.True(follow.isShake);
            Host.Run(1.2f);
            // At 11.2 s the barrel is gone, the explosion is on and the crab plays CraboutScare.
            Assert.False(barrel.activeSelf);
            Assert.True(explosion.activeSelf);
            Assert.True(Playing(crab.GetComponent<Animator>(), "CraboutScare"));
            Host.Run(1.3f);
            Assert.False(crab.activeSelf);
            Host.Run(5.1f);
            // By 17.6 s the talk is on its first line.
            Assert.Equal("Sand1-1-1", box.readNumber);

            TalkRig.PlayUntil(box, () => box.readNumber == "Sand1-1-4");      // after her jump onto the rock
            // Back on the rock at y = -1.8 with gravity at 0 again.
            Assert.Equal(-1.8f, nell.transform.localPosition.y, 3);
            Assert.Equal(0, nell.GetComponent<Rigidbody2D>().gravityScale);
            TalkRig.PlayUntil(box, () => box.readNumber == "Sand1-1-6");      // Leo jumped off the boat
            // Unity's bool conversion is false for a destroyed object, so this checks the mask was
            // destroyed.
            Assert.False(mask);
            // Leo lands at (8.82, -1.73) and the sea volume has dropped to 0.3.
            Assert.Equal(8.82f, leo.transform.position.x, 3);
            Assert.Equal(-1.73f, leo.transform.position.y, 3);
            Assert.Equal(0.3f, volume.adjustVolume, 3);

            // Played until the menu, build index 1, is active; the fade is then in NewFadeIn1 and
            // the sea is quieter still.
            TalkRig.PlayUntil(box, () => Loaded(1));
            Assert.True(Playing(fadeAnim, "NewFadeIn1"));
            Assert.True(volume.adjustVolume < 0.3f);
        }

        [Fact]
        public void TheBeachBackgroundScrollsEachFrameAndWrapsAround()
        {
            var s = new SceneBuilder();
            var piece = s.Obj("Cloud");
            piece.transform.localPosition = new Vector3(9.5f, 2, 0);
            // Steps 0.1 per frame toward targetPositon 10 and jumps back to rePosition -10.
            SceneBuilder.With(piece.AddComponent<SandSceneMoveScript>(), "speed", 0.1f, "targetPositon", 10f, "rePosition", -10f);
            s.Load();
            // Four frames of 1/60 s: 9.5 + 4 × 0.1 = 9.9.
            Host.Run(4 / 60f);
            Assert.Equal(9.9f, piece.transform.localPosition.x, 3);
            // The fifth step reaches 10, so the piece is put at -10 that same frame, with y
            // unchanged.
            Host.Frame();
            Assert.Equal(new Vector3(-10, 2, 0), piece.transform.localPosition);
            // It moves on from there: -10 + 0.1 = -9.9.
            Host.Frame();
            Assert.Equal(-9.9f, piece.transform.localPosition.x, 3);
        }
    

        // ---- small scene pieces ----

        [Fact]
        public void TheSunglassesShowTheirReadButtonTwoSecondsAfterTheyAppear()
        {
            var s = new SceneBuilder();
            // Both the button and the glasses start inactive.
            var button = s.Obj("ReadButton", active: false);
            var glasses = s.Obj("SunGlasses", active: false);
            SceneBuilder.With(glasses.AddComponent<SunGalss1_4Script>(), "readButton", button);
            s.Load();
            // Three seconds with the glasses off do not count toward the delay.
            Host.Run(3f);
            Assert.False(button.activeSelf);
            glasses.SetActive(true);
            // The two seconds run from when the glasses turn on: still off at 1.9 s, on by 2.1 s.
            Host.Run(1.9f);
            Assert.False(button.activeSelf);
            Host.Run(0.2f);
            Assert.True(button.activeSelf);
        }

        [Fact]
        public void TheCoffeeSceneSwapsItsAnimationOnceNellHasHerControlBack()
        {
            var s = new SceneBuilder();
            var nell = TalkRig.Nell(s);
            // Two animation objects, the first on and the second off.
            var takes = new[] { s.Obj("TakeCoffee"), s.Obj("AfterCoffee", active: false) };
            SceneBuilder.With(s.Add<TakeCoffeT_1Script>("TakeCoffeT_1"), "nell_Script", nell, "animator", takes);
            s.Load();
            Host.Run(0.3f);                                                 // her start-up lock still holds
            Assert.True(takes[0].activeSelf);
            Assert.False(takes[1].activeSelf);
            // By 0.6 s they have swapped.
            Host.Run(0.3f);
            Assert.False(takes[0].activeSelf);
            Assert.True(takes[1].activeSelf);
        }
    }
}
