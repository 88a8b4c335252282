/*
 * Drives the businessman Law through scripted encounters with Nell: turning to face her, trading a
 * held item for coins, granting achievements only in one stage, and being knocked away by a
 * rocket. Build assembles the whole arrangement for a given build index and returns the handles
 * the tests need in a Scene object. Coins counts spawned coins, which is how each trade's payout
 * is measured.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    public class LawTests
    {
        public LawTests() => Host.Reset();

        /// <summary>
        /// Handles into the built stage, filled by Build and read by the tests.
        /// </summary>
        class Scene
        {
            public BusinessmanLawScript law;
            public Nell_Script nell;
            public Animator anim;
            public GameObject flySound, rocket;
        }

        // Law the businessman in a stage of build index `stage`, Nell five units to his left holding no item,
        // the item buttons of her UI, the coin prefab and the (inactive) checks of achievements 1-27 and 1-29.
        static Scene Build(int stage)
        {
            // Loading by build index first decides which stage Law is in; the theory below
            // compares index 4 with index 3.
            SceneManager.LoadScene(stage);
            Host.Frame();
            var s = new SceneBuilder();
            var g = new Scene { nell = ShopTests.IdleNell(s, new Vector3(-5, 0, 0)) };
            g.nell.itemButton = Enumerable.Range(0, 4).Select(i => s.Obj("ItemButton" + i)).ToArray();
            // The prefab holder is inactive, so the Coin template under it is never seen by Coins.
            var prefabs = s.Obj("Prefabs", null, false).transform;
            s.Obj("Coin", prefabs).AddComponent<Rigidbody2D>();
            g.law = s.Add<BusinessmanLawScript>("BusinessmanLaw");
            g.anim = g.law.gameObject.AddComponent<Animator>();
            g.law.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            g.law.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
            g.flySound = s.Obj("FlySound", null, false);
            // Index 0 holds the 1-27 check and index 1 the 1-29 check; each starts inactive and is
            // wired to its own achievement popup.
            var checks = new GameObject[2];
            for (int i = 0; i < 2; i++)
            {
                string n = i == 0 ? "27" : "29";
                var popup = AchievementTests.Popup(s, "Achievement1_" + n);
                checks[i] = s.Obj("Achievement1_" + n + "Check", null, false);
                if (i == 0) SceneBuilder.With(checks[i].AddComponent<Achievement1_27Check>(), "Achievement1_27", popup);
                else SceneBuilder.With(checks[i].AddComponent<Achievement1_29Check>(), "Achievement1_29", popup);
            }
            SceneBuilder.With(g.law, "cubeBrokenSound", s.Obj("CubeBrokenSound", prefabs), "coinGameObject", prefabs.Find("Coin").gameObject,
                "flySound", g.flySound, "Achievement1_27", checks[0], "Achievement1_29", checks[1]);
            // The hurt area is a trigger child of Law, wired to his animator and script, so a
            // rocket entering it is what sends him flying.
            var hurt = s.Add<LawRocketHurtScript>("LawHurtArea", g.law.transform);
            hurt.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
            SceneBuilder.With(hurt, "anim", g.anim, "businessman", g.law);
            g.rocket = s.Obj("RocketBang");
            g.rocket.AddComponent<BoxCollider2D>();
            g.rocket.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            // Parked twenty units up so the rocket touches nothing until a test moves it onto Law.
            g.rocket.transform.position = new Vector3(0, 20, 0);
            s.Load();
            Host.Run(0.1f);
            return g;
        }

        /// <summary>
        /// Instantiate names copies "Coin(Clone)", and FindObjectsOfType skips inactive objects by
        /// default, so only coins actually spawned are counted.
        /// </summary>
        static int Coins() => Object.FindObjectsOfType<Rigidbody2D>().Count(b => b.name == "Coin(Clone)");

        [Fact]
        public void LawTurnsToNellAndBuysHerCheeseForFiveCoinsWhichIn1_3GrantsNobodyHatesCheese()
        {
            var g = Build(stage: 4);
            // With Nell at x = -5 his x scale is 1; moving her to +5 flips it to -1 within one
            // frame.
            Assert.Equal(1f, g.law.transform.localScale.x);
            g.nell.transform.position = new Vector3(5, 0, 0);
            Host.Frame();
            Assert.Equal(-1f, g.law.transform.localScale.x);

            g.nell.isGetCheese = true;
            // Half a unit away is close enough to trade: cheese fetches five coins, clears her
            // item and buttons and, in index 4, grants 1-27 but not 1-29.
            g.nell.transform.position = new Vector3(0.5f, 0, 0);
            Host.Run(0.1f);
            Assert.Equal(5, Coins());
            Assert.False(g.nell.isGetCheese);
            Assert.All(g.nell.itemButton, b => Assert.False(b.activeSelf));
            Assert.True(g.anim.GetCurrentAnimatorStateInfo(0).IsName("businessmanSale"));
            Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-27"));
            Assert.True(GameObject.Find("Achievement1_27Banner"));
            Assert.Equal(0, PlayerPrefs.GetInt("AchievementGet1-29"));
            // One second later the sale animation has returned to idle.
            Host.Run(1f);
            Assert.True(g.anim.GetCurrentAnimatorStateInfo(0).IsName("businessmanIdle"));
        }

        // What each held item fetches; only in build index 4 (stage 1-3) do cheese and pan grant 1-27 / 1-29.
        [Theory]
        [InlineData("isGetApple", 4, 1, null)]
        [InlineData("isGetPan", 4, 10, "1-29")]
        [InlineData("isGetUno", 4, 1, null)]
        [InlineData("isGetCheese", 3, 5, null)]
        public void EachItemFetchesItsCoins(string held, int stage, int coins, string achievement)
        {
            // Rows trace as: apple 1 coin, uno 1 coin, pan 10 coins plus 1-29 in index 4, cheese 5
            // coins without 1-27 in index 3; Host.Set raises the held flag by its field name.
            var g = Build(stage);
            Host.Set(g.nell, held, true);
            g.nell.transform.position = Vector3.zero;
            Host.Run(0.1f);
            Assert.Equal(coins, Coins());
            Assert.Equal(achievement == "1-29" ? 1 : 0, PlayerPrefs.GetInt("AchievementGet1-29"));
            Assert.Equal(0, PlayerPrefs.GetInt("AchievementGet1-27"));
        }

        [Fact]
        public void ARocketHittingLawSendsHimFlying()
        {
            var g = Build(stage: 4);
            g.rocket.transform.position = Vector3.zero;
            // After 0.2 s Law is flagged as hit, plays the hurt state, shows the fly sound, has
            // moved up and left past (-1, 1), is rotated, and has dropped no coins.
            Host.Run(0.2f);
            Assert.True(g.law.isHitFly);
            Assert.True(g.anim.GetCurrentAnimatorStateInfo(0).IsName("businessmanHurt"));
            Assert.True(g.flySound.activeSelf);
            Assert.True(g.law.transform.position.x < -1f && g.law.transform.position.y > 1f);
            Assert.NotEqual(0f, g.law.transform.eulerAngles.z);
            Assert.Equal(0, Coins());
        }
    }
}
