/*
 * Exercises Leo's shop and the scene changes around it: item clicks and the Yes/No message box,
 * coin, life and shield counts in PlayerPrefs, the free-life button, the hub door that shows the
 * shop button, the menu's shop button and the exit back to the menu. Helpers build long-clip audio
 * sources, an idle Nell and image-backed buttons; Build wires a whole shop and returns its handles
 * in a Shop record. Tests click through Host, advance time with Host.Run and Host.Frame, then read
 * preferences, active flags, animator states, sounds and the active scene's build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class ShopTests
    {
        public ShopTests() => Host.Reset();

        /// <summary>
        /// 44100 × 100 samples at 44100 Hz give a 100-second clip, so a source started during a
        /// test still reports isPlaying seconds later.
        /// </summary>
        internal static AudioSource Sound(SceneBuilder s, string name)
        {
            var source = s.Add<AudioSource>(name);
            source.clip = AudioClip.Create(name, 44100 * 100, 1, 44100, false);
            return source;
        }

        // Nell as the hub holds her for these scenes: her body and collider; her script idle, only its flags read.
        internal static Nell_Script IdleNell(SceneBuilder s, Vector3 at)
        {
            var nell = s.Add<Nell_Script>("Nell");
            nell.transform.position = at;
            nell.gameObject.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            nell.gameObject.AddComponent<BoxCollider2D>();
            nell.enabled = false;
            return nell;
        }

        /// <summary>
        /// Adds an Image to the button's object and wires onClick to the handler, so Host.Click on
        /// the result runs that handler.
        /// </summary>
        internal static Button Button(SceneBuilder s, string name, Transform parent, UnityEngine.Events.UnityAction onClick)
        {
            var button = s.Add<Button>(name, parent);
            button.gameObject.AddComponent<Image>();
            button.onClick.AddListener(onClick);
            return button;
        }

        /// <summary>
        /// Handles a shop test needs after Build: the message box and its text, Leo's animator, the
        /// Yes button, the four item buttons in Build's order, and the two sounds whose isPlaying
        /// tells a sale from a refusal.
        /// </summary>
        class Shop
        {
            public ShopTalkBoxScript box;
            public Text text;
            public Animator leo;
            public Button yes;
            public Button[] items;
            public AudioSource yesSound, errorSound;
        }

        // Leo's shop panel: the item buttons (tail 25, five tails 100, shield 300, beta life) and the message
        // box (hidden until an item is clicked) with Leo's text, his portrait and the Yes/No buttons.
        static Shop Build(int language, int coin)
        {
            // Life always starts at 3 here, so a sale shows as a rise from 3: one tail gives 4,
            // five tails give 8.
            PlayerPrefs.SetInt("Language", language);
            PlayerPrefs.SetInt("coin", coin);
            PlayerPrefs.SetInt("life", 3);
            var s = new SceneBuilder();
            var shop = new Shop { leo = s.Add<Animator>("UILeo"), yesSound = Sound(s, "YesSound"), errorSound = Sound(s, "ErrorSound") };
            // The message box is created inactive; the first item click is what shows it.
            shop.box = s.Add<ShopTalkBoxScript>("MessageBox", null, false);
            shop.text = s.Add<Text>("Text", shop.box.transform);
            shop.yes = Button(s, "YesButton", shop.box.transform, shop.box.YesButton);
            Button(s, "NoButton", shop.box.transform, shop.box.NoButton);
            // The No sound is not kept in the Shop record because no test checks it; Yes and No
            // call the box's own handlers.
            SceneBuilder.With(shop.box, "UIText", shop.text, "anim", shop.leo, "YesButtonObject", shop.yes.gameObject,
                "yesButtonSound", shop.yesSound, "noButtonSound", Sound(s, "NoSound"), "errorSound", shop.errorSound);
            var click = Sound(s, "Click");
            shop.items = new Button[4];
            // items[i] carries itemNumber numbers[i]: items[0] is 1 (tail), items[1] is 2 (five
            // tails), items[2] is 3 (shield), items[3] is 6 (beta life).
            int[] numbers = { 1, 2, 3, 6 };
            for (int i = 0; i < 4; i++)
            {
                // All four items share the one message box, its script and one click sound.
                var item = SceneBuilder.With(s.Add<ShopItem>("Item" + numbers[i]), "itemNumber", numbers[i], "messageBox", shop.box.gameObject,
                    "shoptbc", shop.box, "clickButtonSound", click);
                shop.items[i] = Button(s, "ItemButton" + numbers[i], item.transform, item.ItemClick);
            }
            // One frame runs after loading, so every test starts clicking on a started scene.
            s.Load();
            Host.Frame();
            return shop;
        }

        [Fact]
        public void ClickingAnItemMakesLeoTypeItsLineAndYesWithEnoughCoinsSellsIt()
        {
            // 30 coins buy the 25-coin tail: 30 − 25 leaves 5 coins and life goes from 3 to 4.
            var shop = Build(language: 0, coin: 30);
            Host.Click(shop.items[0]);
            Host.Frame();
            Assert.True(shop.box.gameObject.activeSelf);
            Assert.True(shop.leo.GetCurrentAnimatorStateInfo(0).IsName("UILeo"));
            // Leo's line is typed out over time: just after the click the animator is in UILeo,
            // and after 1.5 s the full line is shown and Leo is back in UILeoIdle.
            Host.Run(1.5f);
            Assert.Equal("The tail will get you 1up,do you want\nto buy? Only costs 25.", shop.text.text);
            Assert.True(shop.leo.GetCurrentAnimatorStateInfo(0).IsName("UILeoIdle"));

            // After Yes and 0.5 s the box thanks the player and the Yes button is hidden.
            Host.Click(shop.yes);
            Host.Run(0.5f);
            Assert.Equal(5, PlayerPrefs.GetInt("coin"));
            Assert.Equal(4, PlayerPrefs.GetInt("life"));
            Assert.Equal("Thank you.", shop.text.text);
            Assert.False(shop.yes.gameObject.activeSelf);
            Assert.True(shop.yesSound.isPlaying);
        }

        [Fact]
        public void YesWithTooFewCoinsTakesAndGrantsNothingAndLeoSaysSo()
        {
            // 99 coins are one short of the 100 the five tails cost; language 1 selects the
            // non-English lines.
            var shop = Build(language: 1, coin: 99);
            Host.Click(shop.items[1]);
            Host.Run(1.5f);
            Assert.Equal("一组尾巴5只装,100金币,这已经是折后价了.你感兴趣吗?", shop.text.text);

            Host.Click(shop.yes);
            Host.Run(0.5f);
            Assert.Equal(99, PlayerPrefs.GetInt("coin"));
            Assert.Equal(3, PlayerPrefs.GetInt("life"));
            // The refusal line is picked from three, so any of them is accepted.
            Assert.Contains(shop.text.text, new[] { "你得多带点钱过来,抱歉.", "首先你的钱得够啊.", "我可从来不做赔本买卖,懂吗." });
            // A refusal plays the error sound and not the yes sound.
            Assert.True(shop.errorSound.isPlaying);
            Assert.False(shop.yesSound.isPlaying);
        }

        // The price check of each item: its price exactly is enough (the beta life is free); one coin short is not.
        [Theory]
        [InlineData(0, 25, 0, 4, 0)]
        [InlineData(0, 24, 24, 3, 0)]
        [InlineData(1, 100, 0, 8, 0)]
        [InlineData(2, 300, 0, 3, 1)]
        [InlineData(3, 0, 0, 99, 0)]
        public void EachItemSellsForItsPriceAndNotForLess(int item, int coin, int coinAfter, int lifeAfter, int shieldAfter)
        {
            // The sale is booked inside the Yes click itself, since the checks follow it with no
            // time run. Rows: 25 coins buy a tail to 0 coins and life 4; 24 keep 24 and life 3;
            // 100 buy five tails, 3 + 5 = 8 lives; 300 buy the shield; the beta life at 0 coins
            // sets life to 99.
            var shop = Build(language: 0, coin: coin);
            Host.Click(shop.items[item]);
            Host.Frame();
            Host.Click(shop.yes);
            Assert.Equal(coinAfter, PlayerPrefs.GetInt("coin"));
            Assert.Equal(lifeAfter, PlayerPrefs.GetInt("life"));
            Assert.Equal(shieldAfter, PlayerPrefs.GetInt("Shield"));
        }

        [Fact]
        public void AnOwnedShieldIsNotOfferedAgainAndNoClosesTheBox()
        {
            // 500 coins would pay for the shield, so the refusal comes from Shield 1, set after
            // Build, not from the price.
            var shop = Build(language: 0, coin: 500);
            PlayerPrefs.SetInt("Shield", 1);
            Host.Click(shop.items[2]);
            Host.Run(1.5f);
            Assert.Equal("You already have a shield. There's no need to buy any more.", shop.text.text);
            Assert.False(shop.yes.gameObject.activeSelf);

            // No closes the box, leaves Leo in UILeoIdle and spends nothing.
            Host.Click(shop.box.transform.Find("NoButton").GetComponent<Button>());
            Assert.False(shop.box.gameObject.activeSelf);
            Assert.True(shop.leo.GetCurrentAnimatorStateInfo(0).IsName("UILeoIdle"));
            Assert.Equal(500, PlayerPrefs.GetInt("coin"));
        }

        [Fact]
        public void FreeLifeAsksTheAdServiceWhichNeverRewards()
        {
            PlayerPrefs.SetInt("life", 3);
            var s = new SceneBuilder();
            var click = Sound(s, "Click");
            // The ads component is assigned straight to the field instead of through the builder.
            var free = SceneBuilder.With(s.Add<FreeLifeScript>("FreeLife"), "clickButton", click);
            free.ads = s.Add<GoogleMobileAdsDemoScript>("GoogleMobileAds");
            var button = Button(s, "FreeLifeButton", free.transform, free.GetFreeLife);
            s.Load();
            Host.Click(button);
            // A second after the click the click sound plays but life is still 3.
            Host.Run(1f);
            Assert.True(click.isPlaying);
            Assert.Equal(3, PlayerPrefs.GetInt("life"));
        }

        // The hub's shop door: a trigger that shows the shop button while Nell stands in it.
        [Fact]
        public void TheShopButtonShowsWhileNellStandsAtTheShopAndOpensTheShopScene()
        {
            var s = new SceneBuilder();
            // Nell starts at x 10, off the door's trigger box at the origin.
            var nell = IdleNell(s, new Vector3(10, 0, 0));
            var fadeAnim = s.Add<Animator>("FadeAnim", null, false);
            var yes = Sound(s, "Yes");
            var shopButton = SceneBuilder.With(s.Add<ShopButtonScript>("ShopButton", null, false), "fade",
                SceneBuilder.With(s.Add<FadeInOutScript>("Fade"), "animNew", fadeAnim), "yesButton", yes);
            var button = Button(s, "Button", shopButton.transform, shopButton.ShopButton);
            var ctrl = s.Add<ShopingButtonCtrlScript>("ShopingButtonCtrl");
            var door = SceneBuilder.With(s.Add<ShopScenesButtonShow>("ShopDoor"), "target", shopButton.gameObject, "shopingButtonCtrlScript", ctrl);
            door.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
            s.Load();
            // Before Nell reaches the door the button is inactive, and a click on it changes
            // nothing.
            Host.Run(0.1f);
            Host.Click(button);
            Assert.False(shopButton.gameObject.activeSelf);

            // Stepping into the door shows the button and sets ctrl.type to 1; stepping out hides
            // it and sets 0.
            nell.transform.position = Vector3.zero;
            Host.Run(0.1f);
            Assert.True(shopButton.gameObject.activeSelf);
            Assert.Equal(1, ctrl.type);
            nell.transform.position = new Vector3(10, 0, 0);
            Host.Run(0.1f);
            Assert.False(shopButton.gameObject.activeSelf);
            Assert.Equal(0, ctrl.type);

            nell.transform.position = Vector3.zero;
            Host.Run(0.1f);
            // The click activates the inactive fade animator in NewFadeIn1 and plays the yes
            // sound; 1.1 s later build index 9, the shop, is active.
            Host.Click(button);
            Host.Frame();
            Assert.True(fadeAnim.gameObject.activeSelf);
            Assert.True(fadeAnim.GetCurrentAnimatorStateInfo(0).IsName("NewFadeIn1"));
            Assert.True(yes.isPlaying);
            Host.Run(1.1f);
            Assert.Equal(9, SceneManager.GetActiveScene().buildIndex);
        }

        // The title menu greys the shop button (raycastTarget off) until the city scene is cleared.
        [Theory]
        [InlineData(0, 0)]
        [InlineData(1, 9)]
        public void TheMenuShopButtonOpensTheShopOnlyOnceTheCityIsCleared(int citySceneClear, int sceneAfter)
        {
            PlayerPrefs.SetInt("CitySceneClear", citySceneClear);
            var title = new TitleScene();
            // The title's second menu button gets the shop script, with the title music as its yes
            // sound, and a Button that calls it.
            var shopButton = SceneBuilder.With(title.menuButton[1].AddComponent<ShopButtonScript>(), "yesButton", title.bgm,
                "fade", SceneBuilder.With(title.scene.Add<FadeInOutScript>("ShopFade"), "animNew", title.scene.Add<Animator>("ShopFadeAnim")));
            var button = title.menuButton[1].AddComponent<Button>();
            button.onClick.AddListener(shopButton.ShopButton);
            title.scene.Load();
            Host.Frame();
            Host.Click(button);
            // CitySceneClear 0 leaves build index 0 after 1.1 s; 1 loads index 9.
            Host.Run(1.1f);
            Assert.Equal(sceneAfter, SceneManager.GetActiveScene().buildIndex);
        }

        [Fact]
        public void TheExitTriggerFreezesNellFadesTheShopMusicAndLeavesForTheMenu()
        {
            // The music is switched on at full volume before loading, giving a volume the exit can
            // lower.
            PlayerPrefs.SetInt("VolumeSilence", 1);
            PlayerPrefs.SetFloat("Volume", 1f);
            var s = new SceneBuilder();
            var nell = IdleNell(s, new Vector3(-10, 0, 0));
            var bgm = Sound(s, "ShopBGM");
            bgm.gameObject.AddComponent<BGMVolumeCtrlScript>();
            // Both clip slots hold the same clip, and the setting button's BGM array holds the
            // shop music twice.
            SceneBuilder.With(bgm.gameObject.AddComponent<StoreSpecialMusicDetectionPlayer>(), "audioClips", new[] { bgm.clip, bgm.clip });
            var fade = SceneBuilder.With(s.Add<FadeInOutScript>("Fade"), "animNew", s.Add<Animator>("FadeAnim", null, false));
            var setting = SceneBuilder.With(s.Add<SettingButton>("SettingButton"), "settingPanel", s.Obj("SettingPanel"), "fade", fade,
                "fadeAll", fade, "BGM", new[] { bgm, bgm });
            var exitSound = Sound(s, "ExitSound");
            var exit = SceneBuilder.With(s.Add<ShopScenesExitScript>("ExitArea"), "settingButton", setting, "exitSound", exitSound,
                "playerRigibody", nell.GetComponent<Rigidbody2D>(), "bgm", bgm);
            exit.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
            s.Load();
            Host.Run(0.6f);                                      // Nell's controls come back after she wakes
            Assert.True(nell.isCanCtrlJumpSys);
            Assert.True(bgm.isPlaying);
            // The playing volume is saved to compare with after the exit fades it.
            float volume = bgm.volume;

            // Moving Nell from x -10 into the exit box at the origin: within 0.5 s her body is
            // frozen, jump control is off, the exit sound plays, the volume script is disabled and
            // the music is quieter.
            nell.transform.position = Vector3.zero;
            Host.Run(0.5f);
            Assert.Equal(RigidbodyConstraints2D.FreezeAll, nell.GetComponent<Rigidbody2D>().constraints);
            Assert.False(nell.isCanCtrlJumpSys);
            Assert.True(exitSound.isPlaying);
            Assert.False(bgm.GetComponent<BGMVolumeCtrlScript>().enabled);
            Assert.True(bgm.volume < volume);
            // 2.1 s after entering the exit, build index 1 is active.
            Host.Run(1.6f);
            Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        }
    }
}
