using UnityEngine;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    /// <summary>
    /// Each method in this part loads one spoken line and restarts typing for it. It picks
    /// readInformation by the saved "Language" value, hides every portrait and shows one nellImage
    /// entry. It then blanks text.text, zeroes typeCount, hides readButton and sets isType. A new
    /// line should repeat every step, because any field it skips keeps the value the previous line
    /// left in it.
    /// </summary>
    void TextT_S2_2()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Who the heck does this bastard junior think he is?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这个混账二世……\n他以为他是谁啊？";
        }
        // A further language needs its own branch in every method of this part. Without that
        // branch, the language falls under the rule above and repeats whatever line came before.
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "可恶...\n彼は誰だと思ってるの?";
        }

        // All portraits are hidden before one is enabled, so the portrait this line wants is the
        // only one left on. In the other order it would be hidden again straight away.
        CancelImage();//Cancel the display of all tachi-e.
        // The highest index any method here enables is 28, so nellImage needs at least 29 entries.
        // With a shorter array, the line that asks for a missing index throws
        // IndexOutOfRangeException. By then readInformation is already set but the typing state
        // below is not yet reset.
        nellImage[0].active = true;//Set tachi-e 0 of the nellImage array to display
        // In this file only TextT_S2_2 and TextT_S2_1 reset isFastRead. Every other line leaves it
        // as it was, so a true value from an earlier line stays true for them.
        isFastRead = false;
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        // Every line hides readButton on entry, and nothing in this part shows it again.
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// Shows portrait 11, the same one TextT_TBro_1 uses. Apart from TextT_S2_2, this is the only
    /// method here that clears isFastRead.
    /// </summary>
    void TextT_S2_1()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What the ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "什……么!?";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "な……に!?";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[11].active = true;//Set tachi-e 11 of the nellImage array to display
        isFastRead = false;
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// Portrait 10 is shared with TextT_TBro_2, TextT_T_11, TextT_T_4 and TextT_T_2, so replacing
    /// that art changes all five lines.
    /// </summary>
    void TextT_S_6()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Can I even survive until that day?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……我能活到退休吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "……定年まで生きることができますか?";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[10].active = true;//Set tachi-e 10 of the nellImage array to display
        text.text = "";//Thesis blank	
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// This is the only line in this part that uses portrait 13. Each language string holds one \n,
    /// which gives two lines of text.
    /// </summary>
    void TextT_S_5()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "When I think about it ... I almost forgot what my home looks like ...\n...... And this kind of day is going to last until I retire ...?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我……我都快忘了我家是什么样子的了……\n……这样的日子要持续要我退休吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は... 私の家がどんなものか忘れてしまった...\n...... このような日は、私が引退する必要がありますか?";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[13].active = true;//Set tachi-e 13 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// The line is made only of ellipsis characters. English uses six ASCII dots and the others use
    /// two "…" characters, so the English string is three times as long.
    /// </summary>
    void TextT_S_4()
    {
        //The information it speaks is stored in the "readInformation" variable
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
            readInformation = "……";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[0].active = true;//Set tachi-e 0 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// Portrait 0 is shared by six lines: TextT_S2_2, TextT_S_4, this one, TextT_S_1, TextT_T_15
    /// and TextT_T_3_1.
    /// </summary>
    void TextT_S_3()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "There is still a little bug to fix. Maybe I still have a chance to go home and sleep for a few hours ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "还有最后一点bug要改，说不定我还有机会能回家躺几个小时……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そして、最後のバグは、私は数時間のために家に帰る機会を持っている可能性があります...";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[0].active = true;//Set tachi-e 0 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// Portrait 14 is also used by TextT_T_3, TextT_T_3_2 and Text1_4_M2. No language string here
    /// contains a \n.
    /// </summary>
    void TextT_S_2()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "If the client hadn't suddenly changed his requirements, I wouldn't have to work so late for the fourth time this week.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "如果不是甲方临时变卦，我也不至于这星期第四次加班到这么晚。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "パーティーAが一時的に変更されなかったら、私は今週4回目にそんなに遅くまで残業しませんでした。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[14].active = true;//Set tachi-e 14 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    void TextT_S_1()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "God, I'm so sleepy ... never thought there would be a day I develop drug resistance to caffeine ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "呼，好困啊……没想过我真的已经开始对咖啡产生耐药性了……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "うーん、眠いね... 私は本当にコーヒーに耐性を開発し始めているとは思わなかった...";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[0].active = true;//Set tachi-e 0 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// The trailing spaces are part of the string: they add length but no visible text. English and
    /// Japanese use ASCII dots while Chinese uses "…" characters, so the three strings differ in
    /// length even before the spaces.
    /// </summary>
    void TextT_TBro_1()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "......................                                            ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "………………………………                                            ";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "......................                                            ";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[11].active = true;//Set tachi-e 11 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// This has the same form as TextT_TBro_1, but with a shorter run of trailing spaces and
    /// portrait 10 instead of 11.
    /// </summary>
    void TextT_TBro_2()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "......................                   ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "………………………………                   ";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "......................                   ";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[10].active = true;//Set tachi-e 10 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// This is the only use of portrait 3.
    /// </summary>
    void TextT_TBro_3()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "The next room awaits.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "下个房间等着我呢。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "つぎの おへやに \nすすみましょう。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[3].active = true;//Set tachi-e 3 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// The \" inside the English literal prints a quote mark. Portrait 28 is shared only with
    /// TextT_1_1.
    /// </summary>
    void TextT_T_16()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But now is the time to say \"farewell\" to each of you ... \nBy jump on your heads!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "但是今天就是和你们一一告别的时候了。\n我要最后再把你们全部踩一遍！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "しかし、今日は皆さんと別れを告げる時です。\n最後にもう一度踏むよ!";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[28].active = true;//Set tachi-e 28 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    void TextT_T_15()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "The company's sandbags ... at some point they are my colleagues too.\nI always wanna put pictures of my boss on them.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "公司的解压人偶……\n某种意义上它们也算是我的同事了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "会社の解凍人形... \nある意味では、彼らは私の同僚です。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[0].active = true;//Set tachi-e 0 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// Portrait 2 is used here, as in TextT_T_10 and TextT_T_5.
    /// </summary>
    void TextT_T_14()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But who did I offend?\nWhy do people always try to hurt me!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "可我这是得罪谁了啊！\n为什么总有刁民想害朕！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "でも、これは誰かのせいだよ。\nどうしていつも誰かが私を傷つけようとする!";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[2].active = true;//Set tachi-e 2 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// Portrait 12 is shared with TextT_T_7 and Text1_3_6.
    /// </summary>
    void TextT_T_13()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So when the light falls, \n I can't hit it as long as I'm squatting.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "所以灯掉下来的时候，\n只要我蹲着就砸不着了呗。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "だから電気が落ちた時、\n私がしゃがんでいるだけでは当たらないんですよ。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[12].active = true;//Set tachi-e 12 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// This is the only use of portrait 4. The quoted word is marked with \" in English, full-width
    /// quotes in Chinese and corner brackets in Japanese.
    /// </summary>
    void TextT_T_12()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I had a hunch, but anything that was \"special\" would wait for me to get close enough to hurt me.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我有预感，但凡是这些“特殊”的东西，都会等我靠近之后来坑我。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "予感はしていたが、そんな「特別な」ものは、わたしが近づいてくるのを待っていた。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[4].active = true;//Set tachi-e 4 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    void TextT_T_11()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Wait!\nThe chandelier in front wobbled as if it was about to fall.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "等等！\n前面的吊灯摇摇晃晃的，似乎马上就要掉下来一样。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "待って!\n前のシャンデリアは今にも落ちそうに揺れていた。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[10].active = true;//Set tachi-e 10 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    void TextT_T_10()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Is the company's procurement clerk in charge of the company?Always come back with this mess.\nIsn't it a good idea to pay people more?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "公司那帮采购当回人行吗？总是弄这么一堆乱七八糟的玩意回来。\n给大家多发点工资不好吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "会社の仕入れ担当者ですか?いつもこんなにめちゃくちゃにして帰ってくる。\nみなさんに多めに給料をあげるのは悪いですか?";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[2].active = true;//Set tachi-e 2 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// Portrait 7 is the most reused one. It appears here and in TextT_T_6, TextT_TR_5, TextT_TR_3,
    /// TextT_TR_2, TextT_T_1 and Text1_4_M1.
    /// </summary>
    void TextT_T_9()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But perhaps these cabinets on the wall can be used as a cushion point,\njumping on that should be able to pass?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "但是墙上这几个柜子也许可以当做垫脚点，\n先跳到那个上面应该就能过去了？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "でも壁の上のいくつかの棚は踏み台になるかもしれないし、\nその上にジャンプしてしまえば済むはずだ。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[7].active = true;//Set tachi-e 7 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// Portrait 9 is used here, as in Text1_4_M4.
    /// </summary>
    void TextT_T_8()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "This is it again.\n But this time there is no small table to stand on.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "又是这种柜子。\n但是这次没有可以垫脚的小桌子了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "またそういう棚だ。\nでも今度は踏み台になる小机がない。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[9].active = true;//Set tachi-e 9 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    void TextT_T_7()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'm such a genius";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不愧是我！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は本当に天才だ!";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[12].active = true;//Set tachi-e 12 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    void TextT_T_6()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "By the way, there's a little table right in front of here.I think I can step on this thing and jump over it.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "对了，这前面正好有个小桌子。我想我可以踩着这个东西之后跳过去。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そうだ、ちょうどこの先に小さなテーブルがある。これを踏んで飛び越せると思います。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[7].active = true;//Set tachi-e 7 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    void TextT_T_5()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That's too high!Is this still a normal cabinet?Where did the guys at the company get this shit?Never mind if anyone can open the top drawer, how am I supposed to jump this height?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这高度过份了啊！这还算是正常柜子吗？公司那帮家伙从哪订来的破玩意啊。\n先别说有没有人能打得开上面的抽屉，这种高度我怎么可能直接跳过去啊？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これはひどいですね。これはまだ普通の棚ですか?会社の連中がどこから注文してきたのか。\n上の引き出しを開けることができる人がいるかどうかは別として、こんな高さに私が飛んでいくわけがない。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[2].active = true;//Set tachi-e 2 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// Each language string gives three lines of text through two \n separators. The last of these
    /// lines is a bracketed control hint. If the jump input changes, that hint has to be edited in
    /// all three strings.
    /// </summary>
    void TextT_T_4()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Which little genius invented this cabinet?It's hard for them to stack it that high.\n It looks like I'll have to jump over it all at once.\n(Please press and hold the jump key to jump to the highest point to jump over the obstacle)";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这是哪位小天才发明的柜子？能叠这么高真是为难他们了。\n看样子我必须一口气跳过去才行。\n(请按住跳跃键跳到最高点来越过障碍物)";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これは誰の小さい天才が発明した棚ですか?こんなに高くたためることができて本当に彼らを困らせた。\nどうやら私は一気にジャンプしなければならないらしい。\n(ジャンプボタンを押してジャンプして壁を越えてください)";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[10].active = true;//Set tachi-e 10 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    void TextT_T_2()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I ... \nI need to get out of here ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我……\n我要离开这里……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は... 私はここから出るつもりだ";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[10].active = true;//Set tachi-e 10 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    void TextT_T_3()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "RIGHT! NOW!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "立刻，马上！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "さっそく!";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[14].active = true;//Set tachi-e 14 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    /// <summary>
    /// This has the same trailing-space form as TextT_TBro_1, but is shown with portrait 0.
    /// </summary>
    void TextT_T_3_1()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = ".......                                           ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "…………                                           ";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = ".......                                           ";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[0].active = true;//Set tachi-e 0 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    void TextT_T_3_2()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'm not going to pay for the broken windows!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我可不想赔玻璃钱！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ガラスのお金を失いたくない!";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[14].active = true;//Set tachi-e 14 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// The keys named in these literals are plain text in all three languages. That is S and the
    /// down arrow here, Z or K in TextT_TR_2, and X or J in TextT_T_1. A change to the input
    /// bindings has to be copied into each of those strings by hand.
    /// </summary>
    void TextT_TR_5()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "... The whole\"press S or down arrow key to crouch\" situation happens too rarely in the game, consider adding more levels that suit this mechanism ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……按S或下方向键蹲下这个动作在游戏里起的作用太小，\n考虑加入更多需要用到这个功能的关卡……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... S キーまたは下方向キーを押してしゃがむこのアクションは、ゲーム内で小さすぎます。\nこの機能を必要とするより多くのレベルを追加することを検討してください...";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[7].active = true;//Set tachi-e 7 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// This is the only use of portrait 1.
    /// </summary>
    void TextT_TR_3_2()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What on earth are people playing these days?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "现在的人究竟都玩了些什么啊……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "今の人はいったい何をやっているのだろう......。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[1].active = true;//Set tachi-e 1 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// The English string has no \n, while the Chinese and Japanese strings each break once after
    /// the first clause.
    /// </summary>
    void TextT_TR_3()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Since many mobile games on the current market do not have a jumping mechanism, so it's kinda difficult to teach players that \"the longer you press the jump button, the higher the character will jump\"";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "由于现在市面上很多手机游戏都没有跳跃功能，\n所以如何教会玩家“跳跃键按得越久，人物跳得越高”是一个难点。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "現在、多くのモバイルゲームがジャンプ機能を持っていないので、\nだから、プレイヤーに「ジャンプキーが長く押され、キャラクターが高くジャンプする」方法を教える方法は難しいです。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[7].active = true;//Set tachi-e 7 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    void TextT_TR_2()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "... The core mechanism of our game is \"press Z or K to jump\" ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……我们的游戏的核心操作是“按Z或K跳跃”……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... ゲームのコアアクションは、[Z] または [K] ジャンプを押すです...";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[7].active = true;//Set tachi-e 7 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    void TextT_T_1()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "... Normally players would use the X or J to Interact with environment ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……通常玩家会设置X或J键作为交互键……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "……[x] や [j] をゲームの交互ボタンとして使うことを考えると……";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[7].active = true;//Set tachi-e 7 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// Quote marks are escaped with \" in the English string. Portrait 28 pairs this line with
    /// TextT_T_16.
    /// </summary>
    void TextT_1_1()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "There are still some \"colleagues\" I have not said goodbye yet.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "还有“同事”没有“告别”呢。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "「同僚」には「別れ」はありません。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[28].active = true;//Set tachi-e 28 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }

    /// <summary>
    /// Portrait 16 is also used by Text1_4_3.
    /// </summary>
    void Text1_4_M5()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So I didn't do anything?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "所以我白忙活了吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これは無料でアルバイトをしていますか？";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[16].active = true;//Set tachi-e 16 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    void Text1_4_M4()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Wait!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "喂,等等啊!";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "おい、待ってよ!";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[9].active = true;//Set tachi-e 9 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    /// <summary>
    /// This is the only use of portrait 8.
    /// </summary>
    void Text1_4_M3()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Who can explain this to me!?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "谁来解释下啊？？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "またお会いしましょう。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[8].active = true;//Set tachi-e 8 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    void Text1_4_M2()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Thank you, Nell. \nYou will have my blessing.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "谢谢你，诺尔。\n谢谢你……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "よくやったよ、あいつ。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[14].active = true;//Set tachi-e 14 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    void Text1_4_M1()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Huh? What? What's happening????";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶？诶？\n什么？发生什么了？？？？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あなた達は進化できるのですか？";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[7].active = true;//Set tachi-e 7 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    /// <summary>
    /// Portrait 18 is shared with Text1_3_4.
    /// </summary>
    void Text1_4_4()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Looks like this is the end, so let's have some real fun!!!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "谢天谢地终于结束了，现在就让我好好爽一爽吧！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "華やかなカーテンコールにしよう。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[18].active = true;//Set tachi-e 18 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    void Text1_4_3()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "However, it really took a long way in order to reach this finish line ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不过，为了到达这个终点，真的是走了很长一条路呢……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "華やかなカーテンコールにしよう。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[16].active = true;//Set tachi-e 16 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    /// <summary>
    /// Portrait 17 is shared with Text1_4_1.
    /// </summary>
    void Text1_4_2()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ma-mabye it's just me, ha ha ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "虽，虽然可能其实只有我习惯了而已——";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "武器の種類も増えているのに、私は何を待っているのだろう。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[17].active = true;//Set tachi-e 17 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    void Text1_4_1()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "By now ... I almost get used to ... \nFiring at the \"enemies\" who are actually my examiners...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "到了现在……感觉都都差不多习惯了……\n向着实际上算是考官的“敌人”开炮……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "この弾薬は私の最後のご褒美になると思います。";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[17].active = true;//Set tachi-e 17 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    void Text1_3_6()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Then it's miiiiiiiiiine!!!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那就归我玩啦！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "じゃあ、俺がやる!";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[12].active = true;//Set tachi-e 12 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    /// <summary>
    /// This is the only use of portrait 5.
    /// </summary>
    void Text1_3_5()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But since I saw it first ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不过既然被我看到了……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "しかし、私が見たので...";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[5].active = true;//Set tachi-e 5 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
    void Text1_3_4()
    {
        //The information it speaks is stored in the "readInformation" variable
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Dump some weapons to natives and see if they gonna use it to destroy everything?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "把这种武器丢给土著人然后看他们会不会用来大肆破坏？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "この武器を先住民に投げ捨て、彼らが破壊のために使用されるのを見る?";
        }
        CancelImage();//Cancel the display of all tachi-e.
        nellImage[18].active = true;//Set tachi-e 18 of the nellImage array to display
        text.text = "";//Thesis blank
        typeCount = 0;//text count
        readButton.active = false;//The "skip" button is hidden
        isType = true;//Switch on the thesis mode
    }
}
