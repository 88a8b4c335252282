/*
 * Supplies the tutorial's dialogue lines to the talk box. Each parameterless method picks one
 * string by the saved Language preference (0, 1 or 2), calls CancelImage, switches on one
 * nellImage entry as the portrait, and resets the typing state it shares with the rest of the
 * partial class. Each method then empties the label, zeroes typeCount, hides readButton and sets
 * isType, so a new line always starts from an empty box. The five TextT_S2_* methods also clear
 * isFastRead, and two methods additionally drive a scene script found through targetObj.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    //TextT_TF1_5
    void TextT_TF1_5()
    {
        // The three language checks are separate ifs rather than else-if, so PlayerPrefs.GetInt is
        // read up to three times per call. When the Language key was never saved, Unity's GetInt
        // returns 0 and the first branch applies. A stored value such as 3 matches no branch, and
        // readInformation keeps whatever the previous dialogue line assigned.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n splits the English text into two lines, each a separate sentence.
            readInformation = "But Nell, have you really thought this through? \nIt's not easy to get a job in this kind of big multinational company.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The Chinese string ends with a trailing \n, so its text finishes on an empty line
            // after the second sentence.
            readInformation = "但是你真的考虑清楚了吗？\n要进入咱们这家跨国大公司工作可不容易啊。\n";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            // The Japanese string holds two \n separators and so three lines, one more than the
            // English version.
            readInformation = "しかし、あなたは本当にそれについて明確に考えましたか? \n多国籍企業で働くのは容易ではない。\nそして、他の会社に行っても、必ずしもここよりはましだ。";
        }
        // CancelImage runs before the new portrait is switched on. If the order were reversed, any
        // clearing CancelImage does would also hit the portrait just activated.
        CancelImage();
        // nellImage is indexed directly with a constant. The highest index in these methods is 26
        // (TextT_TF1_4), so nellImage needs at least 27 entries or that access throws
        // IndexOutOfRangeException.
        nellImage[25].active = true;
        // The label is emptied and typeCount is zeroed together, so the visible text and the
        // counter start from the same empty state. Neither carries over from the previous line.
        text.text = "";
        typeCount = 0;
        // readButton is hidden here, and nothing in these methods shows it again.
        readButton.SetActive(false);
        // isType is raised last, once readInformation, the portrait, the label and the counter are
        // all in place for the new line.
        isType = true;
    }
    //TextT_TF1_4
    void TextT_TF1_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ah ... I see.\nIndeed, nobody wants to suffer under that guy every single day ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊……这样的嘛，也是。\n谁也不愿意在那个家伙底下天天受气……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            // The Japanese text ends with an ellipsis and no trailing newline, matching the other
            // two versions.
            readInformation = "ああ... そうですね。 \n誰もあの男の下で毎日怒るのを嫌がる...";
        }
        CancelImage();
        // Portrait 26 is the highest index used in these methods and is used only by this line.
        nellImage[26].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_TF1_3
    void TextT_TF1_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is a single short exclamation with no \n, so the whole line fits on one
            // row.
            readInformation = "Huh?!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "えっ?";
        }
        CancelImage();
        // Portrait 24 appears only in this method.
        nellImage[24].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_TF1_2
    void TextT_TF1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one line with no \n.
            readInformation = "Yeah, so I decided to quit my job.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是啊，所以我决定辞职不干了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "はい、だから私は辞職することに決めました。";
        }
        CancelImage();
        // Portrait 0 is the entry used most often across these methods: twelve of them switch it
        // on.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_TF1_1
    void TextT_TF1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English text is a single sentence. The Chinese and Japanese versions each open
            // with an extra sentence on its own line before a \n.
            readInformation = "That superior is really an stupid idle dandy, isn't he.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "辛苦你啦，诺尔。\n看来那个主管真的是个什么都不懂阔少爷呢，让你生这么大气。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            // The Japanese string ends with a trailing space, which is stored as part of
            // readInformation.
            readInformation = "お疲れ様、ノエル。\nあの上司はほんとうに何も知らない少年らしい。 ";
        }
        CancelImage();
        // Portrait 23 is used only by this method.
        nellImage[23].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T10_1
    void TextT_T10_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I knew it.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我就知道会这样。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            // The Japanese string carries a trailing space; the English and Chinese strings do
            // not.
            readInformation = "私は、それが起きると知っていた。 ";
        }
        CancelImage();
        // Portrait 16 is shared with TextT_T3_1, TextT_T3_2, TextT_T4_2 and TextT_T2_2.
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T9_4
    void TextT_T9_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // This line holds only an ellipsis. The English and Japanese versions use six periods,
            // while the Chinese uses the two-character ellipsis form.
            readInformation = "......";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "......";
        }
        CancelImage();
        // Portrait 1 appears only here. Its ellipsis strings match those of TextT_T3_3x, which
        // uses portrait 7 instead.
        nellImage[1].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T9_3
    void TextT_T9_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one line with no \n.
            readInformation = "Or lure it down somehow.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "或者把它勾引下来什么的。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "または何かにそれを誘惑する。";
        }
        CancelImage();
        // Portrait 5 is also used by TextT_T6_3.
        nellImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T9_2
    void TextT_T9_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string contains a typographic apostrophe rather than an ASCII one, and
            // it is stored as written.
            readInformation = "Guess I’ll just duck down to doge them.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The Chinese string has a long run of spaces before its \n. They are ordinary
            // characters in readInformation and lengthen the string without adding visible text.
            readInformation = "哈——                \n我从下面过的时候蹲在柜子下面躲掉就行了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ハ - 私は下から行ったとき、私はキャビネットの下にうずくまって、それを避け始めた。";
        }
        CancelImage();
        // Portrait 14 is shared with TextT_T7_8, TextT_T7_5, TextT_T6_2 and TextT_T4_3.
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T9_1
    void TextT_T9_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English text has no \n and runs as one long line. The Chinese and Japanese
            // versions break after their first clause.
            readInformation = "According to Murphy's law, those shaky lamps are definitely going to fall on my head as I passed under them ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "根据墨菲定律，\n那个摇摇晃晃的吊灯一定会在我从下面经过的时候掉下来砸我……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "マーフィーの法則によると、\nその不安定なシャンデリアは、私が下から通り過ぎるとき、私を粉砕するために落ちるに違いです...";
        }
        CancelImage();
        // The same portrait 0 as TextT_TF1_2, reset through the same CancelImage-then-activate
        // order.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T3_4
    void TextT_T3_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // This is a single line in each language; the Japanese version opens with an extra
            // ellipsis.
            readInformation = "Well ...I guess foxes are canine too.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "狐狸好像也是犬科，那没事了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... キツネも犬の病気のように見え、それは大丈夫です。";
        }
        CancelImage();
        // Portrait 4 is used only by this method.
        nellImage[4].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T3_3x
    void TextT_T3_3x()
    {
        // The strings match TextT_T9_4 exactly; only the portrait differs.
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
            readInformation = "......";
        }
        CancelImage();
        // Portrait 7 is also switched on by TextT_T4_1, which additionally moves a cinematic
        // through targetObj.
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T3_3
    void TextT_T3_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string ends with a trailing space that stays in readInformation.
            readInformation = "All right, challenge accepted. Call me a underdog if I can't jump over it. ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好，绕路的话！我就是狗！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "よし 迂回するんだ! 俺は犬だ!";
        }
        CancelImage();
        // Portrait 0 again.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T3_2
    void TextT_T3_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one line ending in an ellipsis.
            readInformation = "Looks like random obstacles in my game ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "看起来像是什么动作冒险游戏里的障碍一样……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "アクションアドベンチャーゲームの障害物のように見えます...";
        }
        CancelImage();
        // This uses the same portrait index as TextT_T3_1, which sits directly after it.
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T3_1
    void TextT_T3_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n puts the opening exclamation on a line of its own in all three languages.
            readInformation = "What the-\nIs this some kind of weird stack-up competition?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "什么鬼！\n这是在搞什么奇怪的叠叠乐比赛吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "なに!\nこれは奇妙なスタックゲームですか?";
        }
        CancelImage();
        // Portrait 16.
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_TZ_2
    void TextT_TZ_2()
    {
        // All three branches assign the identical string, so the language only matters when it
        // matches none of them. In that case the previous line's text stays.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "ZZZZZZZZZzzzzzzzzzz..........";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "ZZZZZZZZZzzzzzzzzzz..........";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ZZZZZZZZZzzzzzzzzzz..........";
        }
        CancelImage();
        // Portrait 22 is shared by TextT_TZ_1, TextT_TZ_2 and TextT_T7_7.
        nellImage[22].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_TZ_1
    void TextT_TZ_1()
    {
            // Every version is padded with a long run of trailing spaces after its visible text.
            // The padding is part of readInformation, so the string is much longer than what
            // shows.
            if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Just 5 more minutes mom ...                                  ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "让我睡啦……。                                      ";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "寝かせてくれ....                                  ";
        }
        CancelImage();
        // Portrait 22, the same as TextT_TZ_2.
        nellImage[22].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T7_9
    void TextT_T7_9()
    {
        // Each version is one short line with no \n.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Meh, never mind.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "唉，算了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ... 忘れろ..";
        }
        CancelImage();
        // Portrait 0.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T7_8
    void TextT_T7_8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English text breaks off mid-word with a hyphen, and the other two end in an
            // ellipsis.
            readInformation = "Uh...by the way, I'm planning to qui-";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那个……说起来，我打算辞……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの... そういえば、私は辞職するつもりです...";
        }
        CancelImage();
        // Portrait 14.
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T7_7
    void TextT_T7_7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // All three branches hold the same string, as in TextT_TZ_2 but with fewer letters.
            readInformation = "ZZZZZZZZzzzzzzz.......";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "ZZZZZZZZzzzzzzz.......";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ZZZZZZZZzzzzzzz.......";
        }
        CancelImage();
        nellImage[22].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // This is the only line here that sets a field on another object. It writes part = 3 on
        // the TredreSceneTScript of targetObj[1] after the dialogue state is already reset. If
        // that object lacks the component, GetComponent yields null and this statement throws
        // NullReferenceException, leaving the new line typed but part unchanged.
        targetObj[1].GetComponent<TredreSceneTScript>().part = 3;
    }
    //TextT_T7_6
    void TextT_T7_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English version is one unbroken line with no \n, and so are the Chinese and
            // Japanese ones.
            readInformation = "Maybe ... *yawns* bears are supposed to be hibernating at this time of year ... so let me ... sleep a little ... longer ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "大概是吧……啊啊，本来这个时候熊是要冬眠的啊，让我再……睡会……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "たぶんね……ああ、本当はこの時期、クマは冬眠するはずなんだよ、もう少し……寝かせて……";
        }
        CancelImage();
        // Portrait 21 is used only by this method.
        nellImage[21].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T7_5
    void TextT_T7_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string has no space after "Phew!". The Chinese and Japanese versions
            // instead break onto a second line with \n.
            readInformation = "Phew!I guess you were just sleeping, I almost call the ambulance.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……看来你这只是睡死过去了啊，\n刚刚吓死我了都。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... 寝てるだけよ\nちょうど私を怖がらせた。";
        }
        CancelImage();
        // Portrait 14.
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T7_4
    void TextT_T7_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // All three versions split the text into two lines with one \n.
            readInformation = "And that is NOT my heart!\nOh ... my dinner almost got squeezed out.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你按的那是我心脏嘛？？\n咕……晚饭都要被你挤出来了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "俺の心臓を押したのか? \nくちばし... 夕食は、あなたによって押し出されます";
        }
        CancelImage();
        // Portrait 20 is used only by this method.
        nellImage[20].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T7_3
    void TextT_T7_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version puts its opening exclamation alone on the first line via \n.
            readInformation = "It’s me! \nYou just passed out on the floor with no response,so I figured that I should give you an CPR.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是我！\n你刚刚昏死在地上了，喊你半天你不应，我就寻思给你做心外按压来着。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "俺だ!\nあなたはちょうど地面に気絶し、半日のためにあなたを叫ぶ、私はあなたに心の外のプレスを与える方法を考えます。";
        }
        CancelImage();
        // Portrait 3 is used only by this method.
        nellImage[3].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T7_2
    void TextT_T7_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English text breaks off with a hyphen after its second word, and the others end
            // in question or exclamation marks.
            readInformation = "My belly! Who-";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我的肚子！是谁！？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "腹が! 誰だ!";
        }
        CancelImage();
        // Portrait 19 is shared with TextT_T7_1.
        nellImage[19].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T7_1
    void TextT_T7_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is a single exclamation with no \n.
            readInformation = "Kyaaahhh!!!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "噶啊啊！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ!";
        }
        CancelImage();
        // Portrait 19, the same as TextT_T7_2.
        nellImage[19].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T6_1
    void TextT_T6_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one short line.
            readInformation = "Still breathing.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "还有呼吸。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "彼はまだ呼吸している。";
        }
        CancelImage();
        // Portrait 0.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T6_2
    void TextT_T6_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English text is one line. The Chinese and Japanese versions put the name on its
            // own line before the question.
            readInformation = "Tredre,are you all right?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "特雷德,\n你还好吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            // The Japanese string ends with a space after the question mark, which stays in
            // readInformation.
            readInformation = "トレイド\n大丈夫か ? ";
        }
        CancelImage();
        // Portrait 14.
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T6_3
    void TextT_T6_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one line with no \n.
            readInformation = "Hang in there,I'm gonna give you an CPR!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我给你做心外按压了哦？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "心の外を押したの?";
        }
        CancelImage();
        // Portrait 5, shared with TextT_T9_3.
        nellImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T5_1
    void TextT_T5_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English text is one line, while the Chinese and Japanese versions break after
            // the opening name with \n.
            readInformation = "T-Tredre, why are you sleeping on floor? Where is your company sleeping bag.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "特，特雷德？\n你怎么又睡在地上？你的公司专用睡袋呢？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "トレッド? \nなぜまた地面で寝てるの? 会社の寝袋は?";
        }
        CancelImage();
        // Portrait 11 is used only by this method.
        nellImage[11].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T5_2
    void TextT_T5_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The Chinese and Japanese versions split the greeting and the question across two
            // lines; the English version stays on one.
            readInformation = "A-are you still alive.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "喂……\n你还活着吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            // The Japanese string ends with a trailing space after the question mark.
            readInformation = "もしもし...\n生きてるの ? ";
        }
        CancelImage();
        // Portrait 10 is shared with TextT_S2_4 and the three TextT_S2_4_* methods.
        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T4_1
    void TextT_T4_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one line with no \n.
            readInformation = "Ah, here goes the champion of that stack-up competition from earlier.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊，看来这就是叠叠乐比赛的冠军了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ、それはスタックレースのチャンピオンだったように思えた。";
        }
        CancelImage();
        // Portrait 7, shared with TextT_T3_3x.
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // Besides the usual reset, this method calls Position2 on the CinematicsActCity1Script of
        // targetObj[7]. Index 7 requires targetObj to hold at least 8 entries. A missing component
        // makes GetComponent yield null, and the call throws after the dialogue state has already
        // changed.
        targetObj[7].GetComponent<CinematicsActCity1Script>().Position2();
    }
    //TextT_T4_2
    void TextT_T4_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one line. The Chinese and Japanese versions open with an ellipsis.
            readInformation = "Welp,no choice, gotta trample the company's property under my paws now.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……是时候把公司的财产踩在我的脚垫下了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... 会社の財産情報を私の足元に踏み入れる時が来た。";
        }
        CancelImage();
        // Portrait 16.
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T4_3
    void TextT_T4_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one line with no \n.
            readInformation = "It seems that I can't just jump over it this time.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "首先要找个东西垫脚才能跳上去……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ジャンプする前に、最初に足がかりを見つける...";
        }
        CancelImage();
        // Portrait 14.
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T4_4
    void TextT_T4_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one line ending in an ellipsis.
            readInformation = "Let me see ... is there's anything around that I can move over here to step on it ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "让我看看，周围有没有什么可以移过来的东西……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "見せてみろ 動くものは何もない...";
        }
        CancelImage();
        // Portrait 0.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T2_2
    void TextT_T2_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one line with two sentences and no \n.
            readInformation = "Nothing can stop me from leaving this hellhole, I'll jump over you!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没什么能够阻挡老娘！看我一下子就跳过你！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "何も私を止めることはできません! 私を見て、すぐにあなたをスキップ!";
        }
        CancelImage();
        // Portrait 16.
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_T2_1
    void TextT_T2_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one line holding two sentences.
            readInformation = "Who puts the file cabinet in the aisle! Now even the cabinets are trying to get in my way?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是谁把柜子放在过道上啊！就连柜子都来阻挠我吗！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "通路に戸棚を置いたのは誰だ? キャビネットでさえ、私を妨害するために来た!";
        }
        CancelImage();
        // Portrait 0.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_S1_1
    void TextT_S1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n places the opening sigh on its own first line in every language.
            readInformation = "Phew ... \ngotta get the rest of my job done ...and go home.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "呼……\n做完这些赶紧回家躺着吧……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あん……\n終わったら 家に帰って横になって...";
        }
        CancelImage();
        // Portrait 0, which every TextT_S1_* method uses.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_S1_1_1
    void TextT_S1_1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string ends with a trailing space after the \n-separated second line.
            readInformation = "I ... Never noticed that there are so many boxes of fast noodle ... \npiled up on my table. ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "桌子上都是外卖和泡面的盒子\n完全没注意到已经堆积了这么多了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "テーブルの上にはテイクアウトとバブル麺の箱があります\nそんなに積み重なって気付かなかった.";
        }
        CancelImage();
        // Portrait 0.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_S1_1_2
    void TextT_S1_1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Now even going to the STARBARK downstairs to eat some junk food has become a luxury ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The Chinese and Japanese versions open with an extra clause on its own line, while
            // the English version is a single line.
            readInformation = "自从任务越来越多之后\n就连去楼下的星BARK吃些垃圾快餐都成为了一种奢望……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "より多くのタスク以来\n階下のBARKcoffeeでジャンクファーストフードを食べることさえ贅沢です...";
        }
        CancelImage();
        // Portrait 0.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_S1_1_3
    void TextT_S1_1_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one line ending in an ellipsis.
            readInformation = "Ugh, I'd better hurry up and finish fixing those bugs ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "唉，赶紧把这些代码改完吧……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ、すぐにこれらのコードを変更してください...";
        }
        CancelImage();
        // Portrait 0.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_S1_2
    void TextT_S1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The escaped \" pairs embed literal quotation marks in the English text. The Chinese
            // version uses full-width quotes and needs no escaping.
            readInformation = "Damn it! Must be the boss's stupid son who is \"posting orders \"in the group again.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "得嘞，\n那个老板的傻儿子又在群里“发任务”了";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "上司の愚かな息子は、\n再びグループで「タスク」を送信します";
        }
        CancelImage();
        // Portrait 0.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_S2_4_3
    void TextT_S2_4_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is a single line ending in punctuation, with no \n.
            readInformation = "In the end ...this is what I get!?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这么憋屈的生活……我……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "こんな不屈の人生... 私は...";
        }
        CancelImage();
        // Portrait 10 is the one shared by the four TextT_S2_4* methods.
        nellImage[10].active = true;
        // isFastRead is cleared only in the five TextT_S2_* methods, after the portrait is chosen
        // and before the typing reset. Every other line leaves isFastRead as it was.
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_S2_4_2
    void TextT_S2_4_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is one line ending in an ellipsis.
            readInformation = "After all the hard work I have done, all the price I have paid ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "到头来，这一切……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "やがて、それはすべて...";
        }
        CancelImage();
        // Portrait 10, as in TextT_S2_4_3.
        nellImage[10].active = true;
        // isFastRead is set false again, so this line does not depend on TextT_S2_4_3 having
        // cleared it first.
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_S2_4_1
    void TextT_S2_4_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English version is one short sentence, while the Chinese and Japanese versions
            // are noticeably longer.
            readInformation = "All I want is just a decent life!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我这么努力的工作，这么拼命的赚钱，这么竭尽全力想要过得更好。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は一生懸命働いたので、お金を稼ぐために必死に努力し、より良い生活を得るために最善を尽くしました。";
        }
        CancelImage();
        // Portrait 10.
        nellImage[10].active = true;
        // isFastRead is cleared here as in the other TextT_S2_* methods.
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_S2_4
    void TextT_S2_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Each version is a single question with no \n.
            readInformation = "Do I have to suffer his ignorance and arrogance In the rest of my days?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我今后要一直在他的底下受这种窝囊气吗?";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は将来、彼の下にこのくぼみに苦しむつでしょうか?";
        }
        CancelImage();
        // Portrait 10.
        nellImage[10].active = true;
        // isFastRead is cleared before the typing reset, as in every TextT_S2_* method.
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    //TextT_S2_3
    void TextT_S2_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The Chinese and Japanese versions break after the conditional clause with \n, while
            // the English version stays on one line.
            readInformation = "If his father doesn't own this company, how could this jackass be my superior!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "如果不是他老子是这家公司的老板，\n这种混蛋怎么可能当我的上司！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "もし彼がこの会社のボスでなかったら、\nこのバカはどうして私の上司だっただろう。";
        }
        CancelImage();
        // Portrait 15 is used only by this method.
        nellImage[15].active = true;
        // This is the fifth and last place isFastRead is set false; it keeps the same order
        // relative to the typing reset as the others.
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
}
