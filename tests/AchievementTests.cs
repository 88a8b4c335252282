using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class AchievementTests
    {
        public AchievementTests() => Host.Reset();

        // A stage's achievement pop-up: the object named for it (found by name by the checks) with its script,
        // and the banner it shows, hidden, whose title the banner's AchievementTextScript writes.
        internal static GameObject Popup(SceneBuilder s, string name) => Popup(s, name, out _);

        static GameObject Popup(SceneBuilder s, string name, out GameObject banner)
        {
            banner = s.Obj(name + "Banner", null, false);
            var title = s.Add<Text>("Title", banner.transform);
            SceneBuilder.With(title.gameObject.AddComponent<AchievementTextScript>(), "text", title, "isTitle", true, "isAchievement", true,
                "textNumber", name.Substring("Achievement".Length).Replace('_', '-'));
            var popup = s.Obj(name);
            SceneBuilder.With(popup.AddComponent(typeof(Achievement1_16).Assembly.GetType(name)), "achievementObj", banner);
            return popup;
        }

        static Transform HurtZone(SceneBuilder s)
        {
            var hurt = s.Add<BoxCollider2D>("PlayerHurtZone");
            hurt.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            hurt.transform.position = new Vector3(10, 0, 0);
            return hurt.transform;
        }

        static void Touch(Transform hurt)
        {
            hurt.position = Vector3.zero;
            Host.Run(0.1f);
            hurt.position = new Vector3(10, 0, 0);
            Host.Run(0.1f);
        }

        // 1-16: the falling step of 1-1 (its trigger) hits Nell's hurt zone.
        [Fact]
        public void TheFallingStepHittingNellGrantsShoddyBricksAndItsBannerShowsOnce()
        {
            PlayerPrefs.SetInt("Language", 0);
            var s = new SceneBuilder();
            var popup = Popup(s, "Achievement1_16", out var banner);
            s.Add<Achievement1_16Check>("FallingStep").gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
            var hurt = HurtZone(s);
            s.Load();
            Host.Frame();
            Assert.False(banner.activeSelf);

            Touch(hurt);
            Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-16"));
            Assert.True(banner.activeSelf);
            Assert.False(popup.activeSelf);
            Host.Run(1.1f);
            Assert.Equal("Shoddy Bricks", banner.GetComponentInChildren<Text>().text);
            Assert.Equal(115f, banner.transform.localPosition.y, 1);
            Host.Run(5f);
            Assert.False(banner.activeSelf);

            Touch(hurt);
            Host.Run(1f);
            Assert.False(banner.activeSelf);
        }

        // The rule each pop-up and check rests on: an achievement got before shows nothing again, whether its
        // check waits for a touch (1-16) or grants as soon as it is switched on (1-27).
        [Fact]
        public void AnAchievementGotBeforeShowsNoPopUpAgain()
        {
            PlayerPrefs.SetInt("AchievementGet1-16", 1);
            PlayerPrefs.SetInt("AchievementGet1-27", 1);
            var s = new SceneBuilder();
            var popup16 = Popup(s, "Achievement1_16", out var banner16);
            var popup27 = Popup(s, "Achievement1_27", out var banner27);
            s.Add<Achievement1_16Check>("FallingStep").gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
            var check27 = SceneBuilder.With(s.Add<Achievement1_27Check>("Achievement1_27Check", null, false), "Achievement1_27", popup27);
            var hurt = HurtZone(s);
            s.Load();
            Host.Frame();
            Assert.False(popup16.activeSelf);
            Assert.False(popup27.activeSelf);

            Touch(hurt);
            check27.gameObject.SetActive(true);
            Host.Run(0.1f);
            Assert.False(banner16.activeSelf);
            Assert.False(banner27.activeSelf);
            Assert.False(check27);
        }

        // 1-19: the copying mouse has to kill Nell three times before it counts.
        [Fact]
        public void CopyRatIsGrantedOnTheThirdHitOfTheCopyingMouse()
        {
            var s = new SceneBuilder();
            Popup(s, "Achievement1_19", out var banner);
            s.Add<Achievement1_19Check>("SupperBlackMouseAttack").gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
            var hurt = HurtZone(s);
            s.Load();
            for (int hit = 1; hit <= 2; hit++)
            {
                Touch(hurt);
                Assert.Equal(hit, PlayerPrefs.GetInt("SupperBlackMouseAttack1-1"));
                Assert.False(banner.activeSelf);
            }
            Touch(hurt);
            Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-19"));
            Assert.True(banner.activeSelf);
        }

        // 1-25: Nell dies after the parachute explodes, having stood still the whole time; a step spoils it.
        [Theory]
        [InlineData(false, 1)]
        [InlineData(true, 0)]
        public void OhAParachuteOnlyIfNellDiesWithoutHavingMoved(bool moves, int got)
        {
            var s = new SceneBuilder();
            var nell = NellTests.Nell(s);
            Popup(s, "Achievement1_25");
            SceneBuilder.With(s.Add<Achievement1_25Check>("Achievement1_25Check"), "nell_Script", nell);
            s.Load();
            Host.Run(0.6f);
            if (moves)
            {
                Host.Press(InputControllerScript.RightKeyCode);
                Host.Run(0.2f);
                Host.Release(InputControllerScript.RightKeyCode);
            }
            Host.Run(0.2f);
            Assert.Equal(0, PlayerPrefs.GetInt("AchievementGet1-25"));
            nell.lifeCheck.isLife = false;
            Host.Run(0.2f);
            Assert.Equal(got, PlayerPrefs.GetInt("AchievementGet1-25"));
        }

        [Fact]
        public void TheAchievementsPanelOpensAndClosesAndNamesEachAchievementInTheLanguageMarkingGotOnes()
        {
            PlayerPrefs.SetInt("Language", 1);
            PlayerPrefs.SetInt("AchievementGet1-27", 1);
            var s = new SceneBuilder();
            var panel = s.Obj("AchievementPanel").AddComponent<RectTransform>();
            panel.localPosition = new Vector3(-1000, 0, 0);
            Text Entry(string number, bool title, GameObject dark, GameObject got)
            {
                var text = s.Add<Text>(number + (title ? "Title" : "Information"), panel.transform);
                SceneBuilder.With(text.gameObject.AddComponent<AchievementTextScript>(), "text", text, "textNumber", number,
                    title ? "isTitle" : "isInformation", true, "achievementPanel", panel.gameObject,
                    "blackGround", dark?.AddComponent<Image>(), "blackGroundGet", got?.AddComponent<Image>());
                return text;
            }
            GameObject[] dark = { s.Obj("BlackGround1-27", panel.transform), s.Obj("BlackGround1-9", panel.transform) };
            GameObject[] got = { s.Obj("BlackGroundGet1-27", panel.transform, false), s.Obj("BlackGroundGet1-9", panel.transform, false) };
            var title27 = Entry("1-27", true, dark[0], got[0]);
            var info27 = Entry("1-27", false, null, null);
            var title9 = Entry("1-9", true, dark[1], got[1]);
            var fadeAnim = s.Add<Animator>("FadeAnim", null, false);
            var open = s.Add<AchievementButtonScript>("AchievementButton");
            SceneBuilder.With(open, "fade", SceneBuilder.With(s.Add<FadeInOutScript>("Fade"), "animNew", fadeAnim), "achievementPanel", panel.gameObject,
                "yesButton", ShopTests.Sound(s, "Yes"), "noButton", ShopTests.Sound(s, "No"));
            var button = ShopTests.Button(s, "Button", open.transform, open.AchievementButton);
            s.Load();
            Host.Frame();
            Assert.Equal("", title27.text);

            Host.Click(button);
            Host.Frame();
            Assert.Equal(Vector3.zero, panel.localPosition);
            Assert.True(fadeAnim.GetCurrentAnimatorStateInfo(0).IsName("NewFadeIn1"));
            Assert.Equal("这东西应该值点钱", title27.text);
            Assert.Equal("在1-3中,将奶酪出售给商人Leo", info27.text);
            Assert.Equal("再见了粉毒狗", title9.text);
            Assert.False(dark[0].activeSelf);
            Assert.True(got[0].activeSelf);
            Assert.True(dark[1].activeSelf);
            Assert.False(got[1].activeSelf);

            Host.Click(button);
            Host.Frame();
            Assert.Equal(new Vector3(-1000, 0, 0), panel.localPosition);
            Assert.True(fadeAnim.GetCurrentAnimatorStateInfo(0).IsName("NewFadeOut1"));

            PlayerPrefs.SetInt("Language", 0);
            PlayerPrefs.SetInt("AchievementGet1-9", 1);
            Host.Click(button);
            Host.Frame();
            Assert.Equal("Bye Bun", title9.text);
            Assert.True(got[1].activeSelf);
            open.AchievementClose();
            Assert.Equal(new Vector3(-1000, 0, 0), panel.localPosition);
        }
    }
}
