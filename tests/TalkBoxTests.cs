/*
 * Tests the dialogue box by running a scene with Nell and a box wired to her body. Each test then
 * checks the typed text, the current line id, and which portraits and buttons show. Line ids chain
 * from one to the next, and the Language pref is read per line, setting the typing rate and the
 * font. While the fixed box is open it holds Nell still, and closing it gives her controls back;
 * the movable box lets her run and reads on by itself.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class TalkBoxTests
    {
        public TalkBoxTests() => Host.Reset();

        static TalkBoxGroupScript Box(out Nell_Script nell, out Rigidbody2D body)
        {
            var s = new SceneBuilder();
            nell = TalkRig.Nell(s);
            body = nell.GetComponent<Rigidbody2D>();
            var box = TalkRig.Box<TalkBoxGroupScript>(s, body, nell.gameObject);
            s.Load();
            Host.Run(0.6f);                                           // Nell's half-second start-up lock
            return box;
        }

        /// <summary>
        /// Sets isShow first and then passes the id to ReadButton, as a caller showing a line does.
        /// </summary>
        static void Open(TalkBoxGroupScript box, string line)
        {
            box.isShow = true;
            box.ReadButton(line);
        }

        [Fact]
        public void ReadButtonTypesEachLineOfTheChainInTheLanguageThenHidesTheBoxAndFreesNell()
        {
            var box = Box(out var nell, out var body);
            PlayerPrefs.SetInt("Language", 1);
            nell.isCanCtrlMoveSys = nell.isCanCtrlJumpSys = false;   // the city trigger locked her
            Open(box, "CityStory1-1-1");
            Host.Run(0.2f);
            const string first = "电梯现在肯定没办法坐了，好在这里还没有保安在守着……";
            Assert.InRange(box.text.text.Length, 9, 11);               // a character each 0.02 s at typeSpeed 3
            Assert.StartsWith(box.text.text, first);
            Assert.True(TalkRig.Shown(box.nellImage, 1));
            // While typing, the read button is hidden, and the UI group stays hidden for as long
            // as the box is open.
            Assert.False(box.readButton.activeSelf);
            Assert.False(box.UIGroup.activeSelf);
            body.velocity = new Vector2(5, 0);
            Host.Frame();
            Assert.Equal(0, body.velocity.x);                         // held while the box is open

            Host.Run(0.5f);
            // By 0.7 s in, the whole line shows and the read button returns, so Action can move
            // on.
            Assert.Equal(first, box.text.text);
            Assert.True(box.readButton.activeSelf);
            PlayerPrefs.SetInt("Language", 0);                        // the next lines come in English
            Host.Tap(InputControllerScript.ActionKeyCode);
            // Action moves to the next id in the chain, and that line is typed in the language
            // saved at that moment.
            Assert.Equal("CityStory1-1-2", box.readNumber);
            Assert.True(TalkRig.Shown(box.nellImage, 2));
            Host.Run(0.2f);
            Assert.InRange(box.text.text.Length, 18, 22);              // English types two at a time
            Assert.StartsWith(box.text.text, "Hopefully I can slip away through the stairs. ");

            TalkRig.Read(box);
            Assert.Equal("CityStory1-1-3", box.readNumber);
            Assert.True(box.isShow);
            Assert.False(nell.isCanCtrlMoveSys);
            // The third line is the last: reading it closes the box and releases both movement
            // locks at once, and the UI group and zero-width box follow half a second later.
            TalkRig.Read(box);
            Assert.Equal("I didn't expect things to get so complicated... \nLet's get out of here for now... ", box.text.text);
            Assert.False(box.isShow);
            Assert.True(nell.isCanCtrlMoveSys);
            Assert.True(nell.isCanCtrlJumpSys);
            Host.Run(0.5f);
            Assert.True(box.UIGroup.activeSelf);
            Assert.Equal(0, box.GetComponent<RectTransform>().rect.width, 0);
            body.velocity = new Vector2(5, 0);
            Host.Frame();
            Assert.Equal(5, body.velocity.x);
        }
    

        [Fact]
        public void TheMovingTalkBoxTypesWhileNellMovesAndReadsOnByItself()
        {
            var s = new SceneBuilder();
            var nell = TalkRig.Nell(s);
            var body = nell.GetComponent<Rigidbody2D>();
            TalkBoxGroupScript box = TalkRig.Box<TalkBoxGroupCanMoveScript>(s, body, s.Obj("Lab"), s.Obj("Arsenal"));
            s.Load();
            Host.Run(0.6f);
            PlayerPrefs.SetInt("Language", 1);
            Open(box, "Text1-5-P3_1A");                                // as Bang's boss fight calls it
            body.velocity = new Vector2(5, 0);
            Host.Run(0.2f);
            Assert.InRange(box.text.text.Length, 9, 11);
            Assert.Equal(5, body.velocity.x);                         // she keeps running
            Assert.True(TalkRig.Shown(box.bangImage, 3));

            // The line is whole by 0.8 s; at 2.1 s it is still current with no read button, and by
            // 2.4 s the box has moved on by itself.
            Host.Run(0.6f);
            Assert.Equal("哼哼——\n没想到你还发现了我的秘密实验室，这么一来我就更不能放过你了！", box.text.text);
            Host.Run(1.3f);
            Assert.Equal("Text1-5-P3_1A", box.readNumber);
            Assert.False(box.readButton.activeSelf);
            Host.Run(0.3f);                                           // 1.5 s after the line was whole
            Assert.Equal("Text1-5-P3_2A", box.readNumber);
            Assert.True(TalkRig.Shown(box.nellImage, 10));
            Assert.True(TalkRig.Shown(box.bangImage, 6));

            // Once the chain runs out, the box hides and clears readNumber but keeps the last
            // line's text.
            Host.Run(10f);
            Assert.False(box.isShow);
            Assert.Equal("", box.readNumber);
            Assert.Equal("那是什么防护罩嘛，看起来很棘手的样子……得想办法处理掉那个……", box.text.text);
        }
    

        /// <summary>
        /// Two taps make sure one lands in a frame that handles it; the test below shows the second
        /// tap does not skip a finished line.
        /// </summary>
        static void PressTwice()
        {
            Host.Tap(InputControllerScript.ActionKeyCode);               // one of two frames in a row has a fixed step
            Host.Tap(InputControllerScript.ActionKeyCode);
        }

        [Fact]
        public void ActionCompletesALineOnlyWhereTheLineAllowsFastReadAndNeverSkipsTheNextLine()
        {
            var box = Box(out _, out _);
            Open(box, "T-S2-1");
            TalkRig.Read(box);
            Host.Run(0.1f);
            PressTwice();                                                 // "T-S2-2" turns fast read off
            Assert.Equal("T-S2-2", box.readNumber);
            // With fast read off, the press leaves the line typing, so fewer than 20 characters
            // show 0.1 s after it began.
            Assert.True(box.text.text.Length < 20);

            box.ReadButton("Shop-1-C1");
            TalkRig.Read(box);
            Assert.Equal("Shop-1-C2", box.readNumber);
            Host.Run(0.1f);
            // Here the first press completes the line at once; the second, inside the
            // quarter-second guard, does not advance, but a press 0.3 s later does.
            PressTwice();
            Assert.Equal("Great work completing the trial, food and drinks are on the table over there. Please help yourself. ", box.text.text);
            Assert.True(box.readButton.activeSelf);
            Assert.Equal("Shop-1-C2", box.readNumber);                  // the second press fell in the quarter-second guard
            Host.Run(0.3f);
            Host.Tap(InputControllerScript.ActionKeyCode);
            Assert.Equal("Shop-1-C3", box.readNumber);
        }

        [Fact]
        public void ALineIdNoPieceHoldsOpensABlankBoxThatActionCannotClose()
        {
            var box = Box(out _, out var body);
            // An id with no text clears readNumber and shows an empty line with the read button,
            // but Action does not close it; only setting isShow to false does, and the read button
            // then hides on the next frame.
            Open(box, "Shop-1-Z9");
            Host.Run(0.5f);
            Assert.Equal("", box.text.text);
            Assert.Equal("", box.readNumber);
            Assert.True(box.readButton.activeSelf);
            Host.Tap(InputControllerScript.ActionKeyCode);
            Host.Run(0.5f);
            Assert.True(box.isShow);
            body.velocity = new Vector2(5, 0);
            Host.Frame();
            Assert.Equal(0, body.velocity.x);                             // Nell stays held until her caller closes it
            box.isShow = false;
            Host.Frame();
            Assert.False(box.readButton.activeSelf);
        }

        // The shop guest greets Nell in English, then in Chinese once it is saved.
        [Fact]
        public void TheShopGuestGreetsNellInTheSavedLanguage()
        {
            var box = Box(out _, out _);
            Open(box, "ShopGuest-1-1");
            Host.Run(0.2f);
            Assert.StartsWith("A newcomer? And", box.text.text);
            PlayerPrefs.SetInt("Language", 1);
            Open(box, "ShopGuest-1-1");
            Host.Run(0.2f);
            Assert.StartsWith("新来的？还是", box.text.text);
        }

        // No Language key reads as 0, English, typed two letters a step; Chinese takes the box's second font.
        [Theory]
        [InlineData(-1, "There's certainly no way I can use the elevator", 20)]
        [InlineData(1, "电梯现在肯定没办法坐了，好在这里还没有保安在守着……", 10)]
        [InlineData(2, "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。", 10)]
        public void TheLineComesInTheSavedLanguageEnglishWhenNoneIsSaved(int language, string line, int afterFifthOfASecond)
        {
            // Leaving the key unset reads as 0, so -1 here means no saved language.
            if (language >= 0) PlayerPrefs.SetInt("Language", language);
            var box = Box(out _, out _);
            var fonts = new[] { new Font { name = "Latin" }, new Font { name = "Chinese" } };
            box.toFont = fonts;
            Open(box, "CityStory1-1-1");
            Host.Run(0.2f);
            // The range allows for frame timing: 0.2 s gives about 10 characters typed one at a
            // time, or about 20 typed two at a time.
            Assert.InRange(box.text.text.Length, afterFifthOfASecond - 2, afterFifthOfASecond + 1);
            Assert.StartsWith(box.text.text, line);
            // Language 2 also leaves the font at null, like English.
            Assert.Same(language == 1 ? fonts[1] : null, box.text.font);
        }
    }
}
