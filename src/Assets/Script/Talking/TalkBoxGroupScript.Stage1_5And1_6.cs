/*
 * Dialogue lines for the stage 1-5 demo ending and the stage 1-6 trial scene, as part of
 * TalkBoxGroupScript, with one method per spoken line. Each method does the same steps in order.
 * It picks the line for the language index saved under the "Language" PlayerPrefs key and writes
 * it to readInformation. Then it calls CancelImage and turns on one portrait from nellImage. Last,
 * it clears the text box, zeroes typeCount, hides readButton and raises isType. Some lines also
 * drive scene objects held in targetObj, and one line schedules a delayed call into the stage's
 * StageSystemScript1_6.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    //______________________________________demo结束部分对话1ers8________________________________________
    // 对话1第1部分（1seg）
    void Text1_5_N1()
    {
        // Writes the current readNumber to the Unity console through MonoBehaviour.print, which
        // only logs it; this is the only method here that does so.
        print(readNumber);
        // Each language is tested with its own if rather than else-if. The stored value can match
        // at most one branch. If it is anything other than 0, 1 or 2 (GetInt returns 0 when the
        // key is missing), no branch runs and readInformation keeps whatever the previous line
        // left in it.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "*yawns* I have been watching this guy for several hours ... \nNell, why don't you go beat him up and put an end to my spying mission? Staying up late is the biggest enemy of beauty after all~";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哈——我已经盯着他好几个小时了……\n诺尔你快点去揍他一顿好让我的监视任务快点结束吧？熬夜可是美貌的大敌呀~";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ハ - 私は何時間も彼を見つめている... \nNell 急いで彼を殴って 監視任務を終わらせてくれないか? 夜更かしは美貌の敵だ。";
        }

        // The portrait is switched on after CancelImage, so whatever CancelImage turns off, index
        // 15 ends up active for this line.
        CancelImage();

        nellImage[15].SetActive(true);
        // Every stage 1-5 line also turns on bangImage[6], whereas the stage 1-6 lines below only
        // touch nellImage; both arrays must hold at least these indices or the method throws
        // before the text is reset.
        bangImage[6].SetActive(true);

        // Resetting the shown text and the character counter before isType is raised means the new
        // line starts from an empty box at character zero instead of continuing from the previous
        // line's position.
        text.text = "";
        typeCount = 0;
        // The read button stays hidden from the moment a line starts; these methods never show it
        // again themselves.
        readButton.SetActive(false);
        // Raising isType is the final step, so the flag only goes up once readInformation, the
        // portrait and the counters are all in place for the new line.
        isType = true;

    }
    // 对话2第1部分（2seg）
    void Text1_5_N2()
    {
        // Same language switch as the previous line; only the text and the portrait index (16
        // here) differ.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ah, about the thing that I disguised as a checkpoint earlier? \nNow, now, There is no need for us to be unhappy about such a small issue, do we ? ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶，之前伪装成中继点的事？哎呀，那种小事不要在意啦。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "中継ポイントに変装したの? おっと、ささいなことは気にしないでください。";
        }

        CancelImage();

        // Portrait 16 replaces the one from the previous line, because CancelImage runs first.
        nellImage[16].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话3第1部分（3seg）
    void Text1_5_B1()
    {
        // Lines B1 through B4 all use portrait 19, so consecutive lines in this stretch change
        // only the text.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That guy got a weird machine floating around him, I guess that means you can't just stomp him without doing something first.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那个家伙边上飘着一个奇怪的东西，不要贸然踩上去为好。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "その男は奇妙なものを浮かべて、それを踏むのをやめてよい。";
        }

        CancelImage();

        // Portrait index 19 is reused for four lines in a row; changing it here does not affect B2
        // to B4.
        nellImage[19].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话4第1部分（4seg）
    void Text1_5_B2()
    {
        // Language index 0, 1 or 2 selects the string, with the same fall-through rule: any other
        // value leaves the old text in place.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "It looks like a drone with a flamethrower ... \nI kinda want one actually.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "看起来是个搭载着火焰喷射器的无人机……\n不知为何有点想要一个呢。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "火炎放射器を搭載したドローンのよう...\nどういうわけか、ちょっと欲しいのですね。";
        }

        // Clears earlier images before the shared portrait 19 and bangImage[6] are turned back on.
        CancelImage();

        nellImage[19].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话5第1部分（5seg）
    void Text1_5_B3()
    {
        // A short line; with the typing reset below it still starts from an empty box at character
        // zero like any longer line.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Eh? How do I know what's a drone if I am a native?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶，我怎么会认识无人机？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ドローンを知ってるの?";
        }

        // The image reset and portrait choice are identical to B2, so only readInformation
        // distinguishes this step on screen.
        CancelImage();

        nellImage[19].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话6第1部分（6seg）
    void Text1_5_B4()
    {
        // Last of the four portrait-19 lines in this stretch.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Well ...... It's year 2XXX, drones are primeval enough for natives to know, right? Right...?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "2xxx年的原始人会认识无人机也不奇怪吧，啊哈哈，哈哈哈……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "2xxx年の原始的な人々がドローンを知っているのも不思議ではありません。";
        }

        CancelImage();

        nellImage[19].SetActive(true);
        bangImage[6].SetActive(true);

        // Same reset as every other line: empty text, counter at zero, button hidden, then isType
        // raised.
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话7-1第1部分（7seg）
    void Text1_5_Demo1()
    {
        // First of the demo-ending lines, which move through several portrait indices (22, 20, 7,
        // 21, 12, 3).
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Okay~~~~~~~~";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好的。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "わかったよ。";
        }

        CancelImage();

        // Portrait 22 is also used by Demo6 and Demo8, so the same image can come back later in
        // the sequence.
        nellImage[22].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话7-2第1部分（8seg）
    void Text1_5_Demo2()
    {
        // The string chosen here depends only on the saved language value at the moment this
        // method runs.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Well, here is the end of the DEMO~ thank you, everyone, for playing~";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这里就是DEMO的结尾部分啦，感谢大家的游玩。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "DEMOの終わりです、 みんなで遊んでくださん、ありがとうございました。";
        }

        CancelImage();

        // Portrait 20 is shared with Demo10.
        nellImage[20].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话7-3第1部分（9seg）
    void Text1_5_Demo3()
    {
        // Language switch with the same three branches and no default.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "??? What DEMO? \nWhat is happening right now?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "什么Demo？\n现在是什么情况？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "何のDemo? \n今の状況は? ";
        }

        CancelImage();

        // Portrait 7 appears only in this line among those here.
        nellImage[7].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话7-5第1部分（11seg）
    void Text1_5_Demo4()
    {
        // Portrait 21 is shared with Demo7.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Aaah, come here, Nell, I want you to have this cup of lemon grapefruit tea.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊啊，来诺尔，你拿着这杯柚子柠檬茶去喝吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ、ここに来て、ノエル。グレープフルーツレモンティーのこのカップを飲みに行く。";
        }

        CancelImage();

        // Activates portrait 21 after CancelImage, together with the common bangImage[6].
        nellImage[21].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话7-6第1部分（12seg）
    void Text1_5_Demo5()
    {
        // Very short line; the reset sequence below is unchanged regardless of text length.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Oh, awesome!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好耶！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "はい！";
        }

        CancelImage();

        // Portrait 12 is used only here.
        nellImage[12].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话8-2第1部分（14seg）
    void Text1_5_Demo6()
    {
        // One of the longest strings in this part; the text box resets identically, so a long line
        // just takes more characters to reach its end.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Back to the topic~ At this time, only a small part of the game has been developed. Though as you can see, the first four levels are like a completely trap-filled difficult horizontal action game, it will not continue like this all the time~ ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那么接着刚刚的话题，这个游戏目前只开发了很小一部分，虽然如大家所见，前四关都完全是有很多机关的横版动作坑向难度游戏，但是并不会一直这样下去哦！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "さて、ちょうど話題が続き、このゲームは、現在、非常に小さな部分しか開発していないが、誰もが見たように、最初の4つの関門は、完全に多くの臓器の横版アクションピットの難易度ゲームですが、それは常にこのままではありません！";
        }

        CancelImage();

        // Returns to portrait 22 from Demo1.
        nellImage[22].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话8-3第1部分（15seg）
    void Text1_5_Demo7()
    {
        // The line for index 2 has an empty line inside its block before the closing brace, which
        // has no effect on the result.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Turn-based RPG, mining, randomly generated dungeons, Shoot 'em up, puzzle-solving adventure... After entering a new area, the game genre will change! If you want to know what kind of adventure Nell will have in the future, and what secrets this island hides, then please continue to follow us! ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "回合制RPG、挖矿、随机生成地牢、飞行射击、解谜冒险……之后每进入一个新的区域，游戏的类型就会发生改变！\n如果想要知道诺尔之后会有怎样的冒险，这个岛上又有什么秘密存在，就请继续关注咱们！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ターンベースのRPG、マイニング、ランダム生成ダンジョン、フライングシューティング、パズルを解く冒険... その後、新しい領域に入るごとに、ゲームの種類が変更されます! \nノワールの冒険と島に秘密がある方法を知りたい場合は、私たちに従います!！";

        }

        // Images are cleared first, so portrait 21 and bangImage[6] are the images turned on by
        // this line.
        CancelImage();

        nellImage[21].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话8-4第1部分（16seg）
    void Text1_5_Demo8()
    {
        // Same language switch; each string is a single literal, including any embedded newline
        // escapes.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Of course, if you want to support our little three-person team, you can do so on https://www.patreon.com/ExampleStudio ~ see the latest progress of the game every week, and get the original soundtrack of the game! And sponsors also have the opportunity to join the game as a guest NPC, have a personal avatar, and even become a playable character! ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "当然如果想要支援咱们这个三人小团队的话，\n可以来（爱发电 网址：“https://afdian.net/@ExampleStudio”）上面赞助我们！可以每周看到游戏的最新进度，以及获得游戏原声集哦！而且赞助者还有机会加入游戏成为客串NPC，拥有个人头像，甚至成为可控角色！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "もちろん、この3人の小さなチームをサポートしたい場合は、私たちをスポンサーすることができます! 毎週ゲームの最新の進行状況を確認するだけでなく、ああ、ゲームのサウンドトラックを取得することができます! そして、スポンサーは、ゲストNPCになるためにゲームに参加する機会を持っています, 個人的なアバターを持っている, あるいは制御可能な文字になります!";

        }

        CancelImage();

        // Portrait 22 again, shared with Demo1 and Demo6.
        nellImage[22].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // Only this line turns on targetObj[3], and it does so after the typing state is set up,
        // so the object appears as this line begins. Nothing here turns it off again, so it stays
        // active for the following lines.
        targetObj[3].SetActive(true);
    }
    // 对话8-5第1部分（17seg）
    void Text1_5_Demo9()
    {
        // Line after the one that activates targetObj[3]; it does not change that object.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "There will still be many other rewards! Probably! ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "还会有很多其他的奖励哦！大概！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "他にもたくさんの報酬があります! たぶん!";
        }

        CancelImage();

        // Portrait 3 is used only in this line.
        nellImage[3].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    // 对话8-6第1部分（18seg）
    void Text1_5_Demo10()
    {
        // Last of the stage 1-5 lines in this part; it resets the box like the others and starts
        // no further action itself.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So thank you once again for playing, see you~";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那么再次感谢您的游玩，再见。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "その後、再びあなたの訪問をありがとう、さようなら。";
        }

        CancelImage();

        // Portrait 20, the same as Demo2.
        nellImage[20].SetActive(true);
        bangImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    //______________________________________试炼场地工厂1faeyy3________________________________________
    //对话1 文本第2部分（21faeyy3）
    void Text1_6_1()
    {
        // Start of the stage 1-6 lines; from here on no bangImage entry is turned on, only one
        // nellImage portrait per line.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "There is something wrong with this stage...\nAt least it's different from when I was participating in the trial...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这一块试炼场地似乎有点不对劲……\n起码和我当时参加试炼的时候不太一样啦……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "試練場のこの部分は、何かが間違っているようです... \n少なくとも、私が試練に行ったときとは違います。";
        }

        CancelImage();

        // Portrait 15, shared with Text1_5_N1, Text1_6_4 and several later lines.
        nellImage[15].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }
    //对话2 文本第2部分（22martin3）
    void Text1_6_2()
    {
        // The language values checked are the same 0, 1 and 2 as in stage 1-5.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Could it be...\nThat naked pervert dog did something to this stage? ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "会不会是……\n那个裸体变态狗动了什么手脚啊？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "それは... \n裸の変態犬は何を動かしたの?";
        }

        CancelImage();

        // Portrait 10 is also used by Text1_6_E3.
        nellImage[10].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }
    //对话3 文本第2部分（23martin3）
    void Text1_6_3()
    {
        // Newline escapes inside the string are part of readInformation, so the break shows up
        // when the line is displayed.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Golly ... \nI can even see some robots in distance. ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嚯……\n远处还有机器人呐。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "えーと... \n遠くにロボットがいた";
        }

        CancelImage();

        // Portrait 14 reappears in Text1_6_E4.
        nellImage[14].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }
    //对话4部分（24omos3）
    void Text1_6_4()
    {
        // Same switch-and-reset pattern with no scene object changes.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But you may continue the trial anyway, I'll go ahead and check everything for you. ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你接着进行试炼吧，我先一步去前面看看好了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "試練に進みましょう。";
        }

        CancelImage();

        // Portrait 15 again; because CancelImage runs first, the previous portrait 14 does not
        // stay on alongside it.
        nellImage[15].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //文本第3部分（25faeyy3）
    void Text1_6_5()
    {
        // The string for index 0 is longer than the other two; only the chosen one is typed.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That's. Not. The. Right. Direction!\nI mean of course that is the left direction, but you know what I mean!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你这家伙在往哪里走啊!";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "どこに行くんだ!";
        }

        CancelImage();

        // Portrait 2, shared with Text1_6_E7.
        nellImage[2].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //对话1 文本第5部分（26hbomos3）
    void Text1_6_E1()
    {
        // First line of the conversation that also drives characters in the scene through
        // targetObj; the text is set up before any animation call.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "You ...?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你……？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        nellImage[17].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // targetObj[2] must carry a Nell_Script component; the "Idle" move is requested only after
        // the typing state is ready. If the component is missing, GetComponent returns null and
        // the call throws after the text has already been reset.
        targetObj[2].GetComponent<Nell_Script>().AnimatorMove("Idle");
    }
    //对话2 文本第5部分（29hbseye）
    void Text1_6_E2()
    {
        // Same language switch; the line text and the animation call below are independent of each
        // other.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Wait! It's me! I'm the real one!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "等等！是我！我是真的列奥！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        nellImage[19].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // Plays the "Seye" state on targetObj[3]'s Animator right away. The state name has to
        // match one in that Animator's controller, and the same object is driven by name again in
        // E4, E5, E6, E10, E12, E14 and E20x.
        targetObj[3].GetComponent<Animator>().Play("Seye");
    }
    //对话3 文本第5部分（32omos2）
    void Text1_6_E3()
    {
        // This line changes two scene objects after the text is set up.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "D-don't move! \nDon't come any closer! How am I suppose to know you are not one of them?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你、你站着别动！\n不要靠过来啊！之前那些家伙也是像你这样说的！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        nellImage[10].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // Puts targetObj[2] into "Duck" through Nell_Script; E6 sets it back to "Idle".
        targetObj[2].GetComponent<Nell_Script>().AnimatorMove("Duck");
        // Turns the shake flag on for targetObj[4]. It stays on across E4 until E5 sets it back to
        // false, so skipping E5 would leave that object shaking.
        targetObj[4].GetComponent<CharacterShakeScript>().isRun = true;

    }
    //对话4 文本第5部分（33omos3）
    void Text1_6_E4()
    {
        // Short line whose only extra action is another Animator state change.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Eh ...ah!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊……啊！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        nellImage[14].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // "Beye" is played on the same Animator as E2; E10 plays it again later.
        targetObj[3].GetComponent<Animator>().Play("Beye");
    }
    //对话5 文本第5部分（34hbface）
    void Text1_6_E5()
    {
        // This line both changes the expression state and ends the shake begun in E3.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Look! This is some real skin, unlike those impostors, you can't rip this off!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你看，我这可是真皮！\n不像那些假货，是扯不下来的那种哦？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        nellImage[19].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // Plays "Face1" on targetObj[3] by name.
        targetObj[3].GetComponent<Animator>().Play("Face1");

        // Clears the isRun flag set in E3, so the shake lasts from E3 through E4 only.
        targetObj[4].GetComponent<CharacterShakeScript>().isRun = false;
    }
    //对话6 文本第5部分（35them2）
    void Text1_6_E6()
    {
        // Resets the two animated objects to calmer states after the text setup.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Uh, maybe you can if you try hard enough, but that's not the point! ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "呃，可能劲够大的话还是能扯的下来的吧……但那不是重点！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        nellImage[26].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // Plays "Speechless" on targetObj[3].
        targetObj[3].GetComponent<Animator>().Play("Speechless");
        // Returns targetObj[2] to "Idle" after the "Duck" requested in E3.
        targetObj[2].GetComponent<Nell_Script>().AnimatorMove("Idle");
    }
    //对话7 文本第5部分（36faeyy3）
    void Text1_6_E7()
    {
        // Plain line with no scene object changes.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "And I don't think you were! ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且你根本就没有用劲嘛！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        // Portrait 2 again, the same as Text1_6_5.
        nellImage[2].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }
    //对话8 文本第5部分（41omos3）
    void Text1_6_E8()
    {
        // Start of a run of lines that only change text and portrait.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hmm... normally at this situation, I should ask some questions that only the real thing will know the answer to distinguish the real from the fake ...... ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嗯~~\n一般这种时候，是要问一些只有真货才会知道答案的问题来区分真假的吧……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        // Portrait 27 is used for this line and the next one.
        nellImage[27].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //对话9 文本第5部分（42them2）
    void Text1_6_E9()
    {
        // Same language switch and reset.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So! What beverage did I order in the bar earlier that I still didn't get to drink?! ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我问你！之前我在店里点了什么喝的至今也没有喝到？！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        // Keeps portrait 27 from E8.
        nellImage[27].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }
    //对话10 文本第5部分（45omos3）
    void Text1_6_E10()
    {
        // Along with the text, this line switches targetObj[3] back to "Beye".
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Uh... lemon Ice Tea?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "额……\n柚子柠檬冰茶？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        nellImage[15].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // The Animator state name must match the controller exactly, as with the earlier Play
        // calls.
        targetObj[3].GetComponent<Animator>().Play("Beye");
    }
    //对话11 文本第5部分（46them2）
    void Text1_6_E11()
    {
        // Text and portrait only.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Correct! And ... what is the color of my underwear?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没错……\n还有就是我的内裤颜色是什么？！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        // Portrait 17 is shared with E1 and E20.
        nellImage[17].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //对话12 文本第5部分（47hbseye）
    void Text1_6_E12()
    {
        // This line also plays "Seye" on targetObj[3], the same state used in E2.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "You don't wear them at all! Cause you are a nudist!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你这家伙平时不都是一丝不挂的嘛？！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        // Portrait 28 is used only here.
        nellImage[28].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // Replaces whichever state targetObj[3] was in since E10.
        targetObj[3].GetComponent<Animator>().Play("Seye");
    }
    //对话13 文本第5部分（49hbomos3）
    void Text1_6_E13()
    {
        // Along with the text, this line requests "Shoot" from targetObj[2]'s Nell_Script.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Oh, right... \nAhem! That is actually a trick question and you got it correctly!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "也是哦……\n咳哼！其实刚刚那是一个陷阱问题，你答对了！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        nellImage[23].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // AnimatorMove is called with "Shoot" here; this file gives targetObj[2] no other move
        // after this one.
        targetObj[2].GetComponent<Nell_Script>().AnimatorMove("Shoot");

    }
    //对话14 文本第5部分（50hbomos3）
    void Text1_6_E14()
    {
        // Returns targetObj[3] to its "Idle" state after the text is set up.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Phew ... so, are we okay?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "呼……所以，我们没事了嘛？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        nellImage[29].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // "Idle" on targetObj[3]; E20x later moves it to "Sus".
        targetObj[3].GetComponent<Animator>().Play("Idle");

    }
    //对话15 文本第5部分（51hbface2）
    void Text1_6_E15()
    {
        // The English and Chinese strings contain runs of spaces before the newline; they are part
        // of the text and are typed like any other characters.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Yeah ...                                         \nI'm pretty sure you are the real one ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没错……                     \n我已经确定你是真货了……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        // Portrait 5 is used only here.
        nellImage[5].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // Schedules Text1_6_E14Invoke on this component 1.5 seconds later. Unity's Invoke finds
        // the method by its name string at run time, so renaming that method means changing the
        // string as well. The delay counts in scaled game time.
        Invoke("Text1_6_E14Invoke", 1.5f);
    }
    /// <summary>
    /// Runs 1.5 seconds after E15. It advances the stage only while StageSystemScript1_6.part is
    /// still 0, so it does nothing if part has already moved on. Example: with part == 0, Action1
    /// is called; with part == 1, nothing happens. targetObj[6] must carry that component or the
    /// lookup returns null and the call throws.
    /// </summary>
    void Text1_6_E14Invoke()
    {
        if (targetObj[6].GetComponent<StageSystemScript1_6>().part == 0)
        {
            targetObj[6].GetComponent<StageSystemScript1_6>().Action1();
        }
    }

    //对话16 新文本第6-2部分（52them2）
    void Text1_6_E16()
    {
        // First of the lines marked as the new 6-2 part; text and portrait only.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hiya!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嘿！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        // Portrait 30 is used only here.
        nellImage[30].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //对话17 新文本第6-2部分（56hbseye）
    void Text1_6_E17()
    {
        // Same switch and reset as the surrounding lines.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "AHHH!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        // Portrait 19, the same image as Text1_6_E2 and E5.
        nellImage[19].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //对话18 新文本第6-2部分（57hbomos2）
    void Text1_6_E18()
    {
        // Plain text-and-portrait line.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hmm ... confirmed, you are the real one.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嗯……\n看来是真货……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        // Portrait 6 is used only here.
        nellImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //对话19 新文本第6-2部分（58them2）
    void Text1_6_E19()
    {
        // The Chinese string contains spaces before a newline, which are typed as they stand.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ouch ... I never thought that I would be the careless one ...... It hurts both ways ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "唔啊……\n结果大意了的人反而是我吗……     \n好痛！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        // Portrait 26, shared with E6.
        nellImage[26].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //对话20 新文本第6-2部分（59them3）
    void Text1_6_E20()
    {
        // Text and portrait only; no scene object changes.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "After being scammed so many times, this is the only trustworthy way to Identify the real one.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "在经历了这么多欺诈之后，果然还是得这样验证下才放心。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        // Portrait 17 again.
        nellImage[17].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //对话20 新文本第6-2部分（60omos3）
    void Text1_6_E20x()
    {
        // Last line of the conversation in this part. It also switches targetObj[3]'s Animator
        // after the text setup.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "......";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        CancelImage();

        // Portrait 15 is shared with several earlier lines.
        nellImage[15].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // Plays "Sus" on targetObj[3], the final state set here; no later line in this part
        // changes it.
        targetObj[3].GetComponent<Animator>().Play("Sus");
    }
}
