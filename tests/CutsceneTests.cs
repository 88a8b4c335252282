using System.Linq;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class CutsceneTests
    {
        public CutsceneTests() => Host.Reset();

        static AudioSource Sound(SceneBuilder s, string name)
        {
            var a = s.Add<AudioSource>(name);
            a.clip = AudioClip.Create(name, 44100 * 600, 1, 44100, false);
            return a;
        }

        static AudioSource[] Sounds(SceneBuilder s, string name, int n) => Enumerable.Range(0, n).Select(i => Sound(s, name + i)).ToArray();

        static bool Playing(Animator a, string state) => a.GetCurrentAnimatorStateInfo(0).IsName(state);

        // The camera's shake presets, as the stage camera holds them.
        static void Shaker(SceneBuilder s)
        {
            var shake = s.Add<ProCamera2DShake>("Main Camera");
            shake.ShakePresets.Add(ScriptableObject.CreateInstance<ShakePreset>());
        }

        // ---- Leo's shop ----

        class Shop
        {
            public ShopScenesCtrlScript ctrl;
            public GameObject[] scenes = new GameObject[4];
            public ShopScenesScriptCtrl[] scripted = new ShopScenesScriptCtrl[4];
            public TalkBoxGroupScript box;
            public GameObject shopCharacter, exitArea, platform, nell;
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
            var nell = TalkRig.Nell(s, -30);
            sh.nell = nell.gameObject;
            sh.shopCharacter = s.Obj("ShopCharacter");
            sh.exitArea = s.Obj("ExitArea");
            sh.platform = s.Obj("PlatformCollider");
            sh.nellActor = s.Add<ShopScenesNellAnimatorScript>("NellActor");
            sh.nellActor.transform.position = new Vector3(-25, 0, 0);
            sh.nellActor.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            sh.nellActor.body = new[] { sh.nellBody = s.Add<Animator>("NellBody", sh.nellActor.transform) };
            var leo = s.Add<ShopScenesLeoAnimatorScript>("LeoActor");
            leo.transform.localPosition = new Vector3(-15, 4, 0);
            leo.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            leo.body = new[] { sh.leoFace = s.Add<Animator>("LeoFace", leo.transform) };
            var tea = s.Add<Image>("Tea", active: false);
            tea.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            var bgmCtrl = new[] { s.Obj("BGMSlider"), Sound(s, "ShopRadioBGM").gameObject };
            var characters = new[] { sh.nellActor.gameObject, leo.gameObject };
            var fade = s.Add<Animator>("FadeOut");
            var bgm = Sound(s, "BGM");
            for (int i = 0; i < 4; i++)
            {
                sh.scenes[i] = s.Obj("ShopScenes1_" + (i + 1), active: false);
                var go = s.Obj("Scripted", sh.scenes[i].transform);
                ShopScenesScriptCtrl scene = i == 0 ? go.AddComponent<ShopScenesScripted1_1>()
                    : i == 1 ? go.AddComponent<ShopScenesScripted1_2>()
                    : i == 2 ? (ShopScenesScriptCtrl)go.AddComponent<ShopScenesScripted1_3>() : go.AddComponent<ShopScenesScripted1_4>();
                scene.shopCharacter = sh.shopCharacter;
                scene.bgmSound = bgm;
                scene.animatorFadeOut = fade;
                scene.exitArea = sh.exitArea;
                scene.characterGroup = characters;
                scene.platformCollider = sh.platform;
                scene.nellPlayer = sh.nell;
                SceneBuilder.With(scene, "shopScenesNellAnimatorScript", sh.nellActor, "shopScenesLeoAnimatorScript", leo);
                if (i != 1) SceneBuilder.With(scene, "bellSound", Sound(s, "Bell"));
                if (i < 2) SceneBuilder.With(scene, "explosionSound", Sound(s, "Explosion"));
                if (i == 1) SceneBuilder.With(scene, "teaImage", tea, "otherEffectSound", Sounds(s, "Effect", 3), "bmgCtrlGroup", bgmCtrl);
                if (i == 2) SceneBuilder.With(scene, "radioAnimator", s.Add<Animator>("Radio"), "otherEffectSound", Sounds(s, "Radio", 4));
                if (i == 3) SceneBuilder.With(scene, "otherEffectSound", Sounds(s, "Jump", 2));
                sh.scripted[i] = scene;
            }
            sh.box = TalkRig.Box<TalkBoxGroupScript>(s, nell.GetComponent<Rigidbody2D>(), sh.scripted.Select(x => x.gameObject).ToArray());
            foreach (var scene in sh.scripted) scene.talkBoxGroup = sh.box;
            sh.ctrl = SceneBuilder.With(s.Add<ShopScenesCtrlScript>("ShopScenesCtrl"), "shopcharacter", sh.shopCharacter,
                "shopScenesScripted", sh.scenes);
            s.Load();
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
            var stages = new[] { "1-1", "1-2", "1-3", "1-6" };
            for (int i = 0; i < cleared; i++) PlayerPrefs.SetInt("StageClear" + stages[i], 1);
            for (int i = 0; i < seen; i++) PlayerPrefs.SetInt("StoryComplete1-" + (i + 1), 1);
            var sh = LoadShop();
            for (int i = 0; i < 4; i++) Assert.Equal(i + 1 == expected, sh.scenes[i].activeSelf);
        }

        [Theory]
        [InlineData(1, "StageClear1-1")]
        [InlineData(2, "StageClear1-2")]
        [InlineData(3, "StageClear1-3")]
        [InlineData(4, "StageClear1-6")]
        public void EachShopStoryRunsItsStepsAndLinesThenMarksItselfSeenAndHandsBackTheShop(int story, string clear)
        {
            PlayerPrefs.SetInt(clear, 1);
            for (int i = 1; i < story; i++) PlayerPrefs.SetInt("StoryComplete1-" + i, 1);
            var sh = LoadShop();
            Assert.True(sh.scenes[story - 1].activeSelf);
            Assert.False(sh.exitArea.activeSelf);
            Assert.False(sh.shopCharacter.activeSelf);
            Assert.False(sh.scripted[story - 1].bgmSound.isPlaying);

            TalkRig.PlayUntil(sh.box, () => PlayerPrefs.GetInt("StoryComplete1-" + story) == 1);
            Assert.False(sh.box.isShow);
            Assert.True(sh.exitArea.activeSelf);
            Assert.True(sh.shopCharacter.activeSelf);
            Assert.True(sh.platform.activeSelf);
            Assert.False(sh.nellActor.gameObject.activeSelf);
            Assert.Equal(sh.nellActor.transform.position, sh.nell.transform.position);   // Nell takes over where her actor stood
            Host.Run(2.1f);
            Assert.False(sh.scenes[story - 1].activeSelf);
        }
    

        // The talk box's chain for 1-3 turns to the 1-3 scene (the third target) at C4 and C6.
        [Fact]
        public void TheShop13LinesSetLeoAndNellsPoses()
        {
            PlayerPrefs.SetInt("StageClear1-3", 1);
            PlayerPrefs.SetInt("StoryComplete1-1", 1);
            PlayerPrefs.SetInt("StoryComplete1-2", 1);
            var sh = LoadShop();
            TalkRig.PlayUntil(sh.box, () => sh.box.readNumber == "Shop-1-C4");
            Assert.True(Playing(sh.leoFace, "Sumg"));
            Assert.True(Playing(sh.nellBody, "Duck"));
            TalkRig.PlayUntil(sh.box, () => sh.box.readNumber == "Shop-1-C6");
            Assert.True(Playing(sh.leoFace, "Talkoffended"));
            Assert.True(Playing(sh.nellBody, "Idle"));
        }
    }
}
