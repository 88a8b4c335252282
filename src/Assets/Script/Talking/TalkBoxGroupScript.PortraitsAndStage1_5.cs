/*
 * Drives single lines of dialogue in the talk box. Each private line method picks one of three
 * translations using the saved Language preference. It then hides every portrait and overlay
 * through CancelImage, shows one nellImage portrait (and in the 1_5 lines one bangImage overlay),
 * and resets the shared text, typeCount, readButton and isType state. The four Cancel methods
 * share one pattern, deactivating every GameObject in a single array, and CancelImage chains them
 * with nellImage first. A few lines also move or rescale objects in targetObj, so they change the
 * scene as well as the box.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour {

    /// <summary>
    /// Hides every nellImage portrait, then the bang, Leo and sound-only overlays. The nellImage
    /// loop sits outside the try, so an exception there, such as a null array or a null entry,
    /// reaches the caller and the line method stops before choosing a portrait.
    /// </summary>
    public void CancelImage()
    { 
        for (int a = 0; a < nellImage.Length; a++)
        {
            nellImage[a].SetActive(false);
        }

        // The empty catch swallows any exception from the three overlay calls. Because they run in
        // order, a throw inside CancelBangImage (for example from a null bangImage array, whose
        // Length access throws) skips CancelLeoImage and CancelSoundOnlyImage, leaving those
        // overlays in whatever state they were.
        try
        {
            CancelBangImage();
            CancelLeoImage();
            CancelSoundOnlyImage();
        }
        catch
        {

        }
    }


    /// <summary>
    /// Deactivates every entry of soundOnlyImage in index order. An empty array does nothing, and a
    /// null entry throws at SetActive, which CancelImage then swallows.
    /// </summary>
    public void CancelSoundOnlyImage()
    {
        for (int a = 0; a < soundOnlyImage.Length; a++)
        {
            soundOnlyImage[a].SetActive(false);
        }
    }


    /// <summary>
    /// The 1_5 lines below turn on bangImage entries 2 through 6, so this array needs at least
    /// seven entries for those lines to run without an IndexOutOfRangeException.
    /// </summary>
    public void CancelBangImage()
    {
        for (int a = 0; a < bangImage.Length; a++)
        {
            bangImage[a].SetActive(false);
        }
    }


    /// <summary>
    /// In the code shown, leoImage entries are only ever switched off here; none of the line
    /// methods in this file activates one.
    /// </summary>
    public void CancelLeoImage()
    {
        for (int a = 0; a < leoImage.Length; a++)
        {
            leoImage[a].SetActive(false);
        }
    }


    /// <summary>
    /// Language 0 selects English, 1 Chinese and 2 Japanese. PlayerPrefs.GetInt returns 0 for a key
    /// that was never saved, so with no saved Language the English text is used. A stored value
    /// such as 3 matches no branch, and readInformation keeps the text left by the previous line.
    /// </summary>
    void Text1_4_G()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Don't tell me that your true form is those glasses.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "该不会眼镜才是你的本体吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "まさかこのメガネがあなたの本体でしょう。";
        }

        // CancelImage has to run before the SetActive below. In the reverse order it would hide
        // the portrait this line just turned on, leaving the box with no portrait.
        CancelImage();
        nellImage[3].SetActive(true);
        // Every line method repeats these four steps. It empties the visible text, puts typeCount
        // back to zero, hides readButton and sets isType, so the new readInformation is not mixed
        // with the previous line's visible characters or count.
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }


    /// <summary>
    /// Shows portrait 14 with no overlay. Like the other line methods it has no access modifier, so
    /// it is private and can only be reached from inside TalkBoxGroupScript.
    /// </summary>
    void T_T1_1test()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "(painting something very seriously..)";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "（非常认真的在画着什么东西……）";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "(彼女はとてもまじめに何かを描いています..)";
        }
        
        CancelImage();
        nellImage[14].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }

    /// <summary>
    /// Each language test is a separate if rather than else-if, so PlayerPrefs.GetInt is read three
    /// times. Because 0, 1 and 2 are distinct, at most one branch assigns readInformation.
    /// </summary>
    void Text1_5_1A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Huh...\nSo you are the fox who keeps using my prototypes without permission?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哼哼——\n就是你一直在滥用我的实验原型武器到处搞破坏吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私の実験プロトタイプを 悪用して 破壊したのか?";
        }

        
        CancelImage();
        nellImage[14].SetActive(true);
        // The overlay is switched on only after CancelImage has tried to hide the previous
        // overlay, so only this one shows, provided CancelBangImage did not throw inside
        // CancelImage's try block.
        bangImage[2].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }

    /// <summary>
    /// Pairs portrait 7 with bangImage 6. Index 6 is the highest overlay index used in this file,
    /// so it sets the seven-entry minimum for bangImage.
    /// </summary>
    void Text1_5_2A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...I can't argue with that.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "…………我好像还真没法反驳这件事。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "............ 私は本当にその問題に反論できないように思えた。";
        }
        
        CancelImage();
        nellImage[7].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }

    /// <summary>
    /// Only the English translation carries a \n break; the Chinese and Japanese versions are a
    /// single run, so line wrapping differs by language.
    /// </summary>
    void Text1_5_3A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But how am I the one to blame when YOU put those stuff into the stage? \nOf course I'll think they are part of it!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "但是那些东西完全是放在关卡里面的，你也不能怪我误认为那是属于关卡的一部分啊！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "しかし、これらのことは、完全にレベル内に配置され、あなたは私がそれがレベルの一部であると誤解することはできません!";
        }

        
        CancelImage();
        nellImage[10].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }


    /// <summary>
    /// Shows portrait 11, which no other method in this file uses, over overlay 6.
    /// </summary>
    void Text1_5_4A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Also, you clearly did it on purpose after the first time, and definitely used me as a test subject!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且很明显第一次之后的那些都是你故意放在那里的吧！你肯定是未经我允许拿我当试验品了对不对！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そして、明らかに、最初の時間の後、これらはあなたが意図的にそこに置いたすべてです! あなたは確かに私の許可なしにテストとして私を取ったに違いない!";
        }

        
        CancelImage();
        nellImage[11].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }



    /// <summary>
    /// The English text has an embedded \n, splitting it into two rows, while the other
    /// translations have none.
    /// </summary>
    void Text1_5_5A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "There must be a device on those weapons that steals user information!\nYou pervert probably already know my body measurements!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那些武器上面肯定有扫描使用者信息的装置对不对？你是不是连我的三围都一清二楚了你这个变态？！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "武器には 利用者の情報をスキャンする装置があるでしょ? 俺の3人の包囲さえ 知ってるのか?";
        }

        
        CancelImage();
        nellImage[9].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }


    /// <summary>
    /// This is the only line here that turns on bangImage 4, paired with portrait 14.
    /// </summary>
    void Text1_5_6A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hold on, I promise that there is no such thing on my creations, at least not on those prototypes.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "等一下，没有那种东西啦！至少那些武器上没有啦！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "待って、そんなものはありません! 少なくとも、これらの武器はありません!";
        }
        
        CancelImage();
        nellImage[14].SetActive(true);
        bangImage[4].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }


    /// <summary>
    /// Reuses the portrait 14 and overlay 2 pairing also set up by Text1_5_1A and Text1_5_14A.
    /// </summary>
    void Text1_5_7A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Why do I look like a bad guy, while YOU are one who keep messing with my stuff? ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "怎么现在搞得好像是我理亏一样……明明是你在乱动我的东西诶？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "今、私は損失を被ったかのように... 俺の物を動かしてるのか?";
        }

        
        CancelImage();
        nellImage[14].SetActive(true);
        bangImage[2].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }


    /// <summary>
    /// The \" sequences put literal quotation marks into the English text; the other translations
    /// use their own quotation characters and need no escaping.
    /// </summary>
    void Text1_5_8A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "And speaking of \"pervert\"... Did you call me a \"pink naked pervert dog\" earlier?!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且说到变态……你这家伙！之前是不是有管我叫“粉色裸体变态狗”？！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そして、変態といえば... この男! 以前、私は「ピンクの裸の変態犬」と呼ばれるチューブを持っていますか?!";
        }

        
        CancelImage();
        nellImage[14].SetActive(true);
        bangImage[5].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }


    /// <summary>
    /// Pairs portrait 2 with overlay 6, the same pairing Text1_5_13A uses.
    /// </summary>
    void Text1_5_9A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That's because every time I see you-";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那，那还不是因为你每次都不穿衣服到处";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "毎回服を着ないからじゃない";
        }

        
        CancelImage();
        nellImage[2].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;



    }



    /// <summary>
    /// Besides the text and portrait, this line also repositions the first two targetObj entries,
    /// so targetObj needs at least two entries here.
    /// </summary>
    void Text1_5_10A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I am a bunny all right.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我是兔子好嘛！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私はウサギです!";
        }

        
        CancelImage();
        nellImage[14].SetActive(true);
        bangImage[3].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // Keeps x and y and replaces only z, building a whole new Vector3 because
        // Transform.position returns a copy whose z cannot be set in place. After this call
        // targetObj[0] sits at z -1000 and targetObj[1] at z 0. Text1_5_14A applies the reverse,
        // so running 10A then 14A ends with [0] at z 0 and [1] at z -1000.
        targetObj[0].transform.position = new Vector3(targetObj[0].transform.position.x, targetObj[0].transform.position.y, -1000);
        targetObj[1].transform.position = new Vector3(targetObj[1].transform.position.x, targetObj[1].transform.position.y, 0);

    }


    /// <summary>
    /// The Chinese and Japanese strings end in a long run of spaces. Those spaces are part of
    /// readInformation and count toward its length like any other character.
    /// </summary>
    void Text1_5_11A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "..........................................";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……………………………………………………                                   ";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "……………………………………………………                                   ";
        }
        CancelImage();
        nellImage[6].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }


    /// <summary>
    /// Uses the same dots-and-spaces prefix as Text1_5_11A, followed by a \n, so the short
    /// exclamation lands on a second row in all three languages.
    /// </summary>
    void Text1_5_12A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "..........................................                                   \nHuh?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……………………………………………………                                   \n诶？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "……………………………………………………                                   \nえっ?";
        }
        CancelImage();
        nellImage[7].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }


    /// <summary>
    /// Portrait 2 with overlay 6 again; only the text differs from Text1_5_9A.
    /// </summary>
    void Text1_5_13A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That is the point you are caring about?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "重点在这里嘛？！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ポイントはここにある?!";
        }

        
        CancelImage();
        nellImage[2].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }


    /// <summary>
    /// Undoes the z swap made in Text1_5_10A, after the usual text and portrait setup.
    /// </summary>
    void Text1_5_14A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "And make no mistake, those rats who got bombed are my test subjects. ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且你刚刚说我拿你当试验品，你可别搞错了，之前被你轰炸的那些家伙才是我的实验品……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そして、あなたは私がテストとしてあなたを取った、あなたは間違って行く、あなたが爆撃された人は、私の実験です...";
        }
        
        CancelImage();
        nellImage[14].SetActive(true);
        bangImage[2].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // The position changes run in the same call as the text reset, so the repositioning and
        // the new line take effect together in the same frame.
        targetObj[0].transform.position = new Vector3(targetObj[0].transform.position.x, targetObj[0].transform.position.y, 0);
        targetObj[1].transform.position = new Vector3(targetObj[1].transform.position.x, targetObj[1].transform.position.y, -1000);
        
    }


    /// <summary>
    /// Shows overlay 5, which is otherwise used only by Text1_5_8A.
    /// </summary>
    void Text1_5_15A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But now! It's your turn!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而现在！轮到你了！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そして今! お前の順番だ!";
        }
        
        CancelImage();
        nellImage[14].SetActive(true);
        bangImage[5].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }


    /// <summary>
    /// Portrait 9 with overlay 6, the same pairing as Text1_5_5A.
    /// </summary>
    void Text1_5_16A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Whyyyyyyyyyyyyyyyyy? ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "为什么啊啊啊啊啊啊？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "なぜだああああああ?";
        }
        
        CancelImage();
        nellImage[9].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }




    /// <summary>
    /// The TextT lines set no bangImage overlay. CancelImage still clears any overlay left over
    /// from an earlier 1_5 line, so none stays on screen.
    /// </summary>
    void TextT_1B_1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Your invention!?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你的杰作！？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あなたの傑作!?";
        }
        
        CancelImage();
        nellImage[27].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }


    /// <summary>
    /// Only the Japanese translation contains a \n; the English joins its two sentences with no
    /// space after the period.
    /// </summary>
    void TextT_1B_1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I've been waiting for you for a long time.You're the one who tampered with my masterpiece!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我等你很久了。就是你擅自动了我的杰作吧！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あなたを待っていました。\nおまえが勝手に俺の作品を動かしたんだろ。";
        }
        
        CancelImage();
        nellImage[27].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }


    /// <summary>
    /// Shows portrait 27, like several TextT lines below.
    /// </summary>
    void TextT_TR_F()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I guess, I just can't give up everything like you do ... just go, Nell, I'll be fine, don't worry about me.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我果然，还是无法就这么放下这一切……\n走吧，诺尔，我没事的，不用担心我。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "案の定、私はまだこのすべてを置くことはできません...\n行くぞ，ノエル，大丈夫だ，心配するな";
        }

        
        CancelImage();
        // Index 27 is the highest nellImage index used here, so nellImage needs at least 28
        // entries. With fewer, this call throws after readInformation is set and CancelImage has
        // hidden everything, leaving no portrait visible.
        nellImage[27].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }

    /// <summary>
    /// Shows portrait 23, which TextT_TF1_19 also uses; this line sets no overlay and moves no
    /// objects.
    /// </summary>
    void TextT_TR_FX()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "............";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "…………（好像有些心神不宁）";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "............ (少し動揺しているかのように)";
        }
        
        CancelImage();
        nellImage[23].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }



    /// <summary>
    /// The English and Chinese texts differ in wording and line breaks; each translation is a
    /// separate literal, and nothing here checks that they match.
    /// </summary>
    void TextT_TF2_9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Heh ...... all right, goodbye for real this time.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好啦，不用担心我。\n安心的去吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "さて、私のことは心配しないでください。\n安心して行きましょう。";
        }

        CancelImage();
        nellImage[27].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }


    /// <summary>
    /// Shows portrait 3, the same one Text1_4_G and TextT_TF1_17 use.
    /// </summary>
    void TextT_TF2_8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "You are such a nice guy.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你真是个温柔的人呢。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あなたは本当に優しい人です。";
        }
        
        CancelImage();
        nellImage[3].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }


    /// <summary>
    /// Shows portrait 4, shared with TextT_TF1_18.
    /// </summary>
    void TextT_TF2_7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Thanks, Snow. ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "谢谢你了，雪辉。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ありがとう、雪輝";
        }
        
        CancelImage();
        nellImage[4].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }


    /// <summary>
    /// Shows portrait 26, also used by TextT_TF1_11.
    /// </summary>
    void TextT_TF2_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "About your resignation, I will inform other guys tomorrow.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你辞职的事，我会帮你转告给其他人的。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あなたが辞めたら、他の人に伝えます。";
        }
        
        CancelImage();
        nellImage[26].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }


    /// <summary>
    /// Portrait 25 here and in TextT_TF2_4 means the same image stays active across both lines, but
    /// CancelImage still hides and re-shows it.
    /// </summary>
    void TextT_TF2_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "No, nothing.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没，没什么，你走吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "いいえ、何も、あなたは行く。";
        }
        
        CancelImage();
        nellImage[25].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }



    /// <summary>
    /// The Chinese and Japanese strings are identical to those in TextT_TF2_3; only the English
    /// ellipsis length and the portrait (25 here, 27 there) differ.
    /// </summary>
    void TextT_TF2_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I ......";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は...";
        }
        
        CancelImage();
        nellImage[25].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }



    /// <summary>
    /// Same text setup as TextT_TF2_4, but with portrait 27.
    /// </summary>
    void TextT_TF2_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は...";
        }
        CancelImage();
        nellImage[27].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }


    /// <summary>
    /// Besides the usual line setup, this line changes targetObj[2], so targetObj needs at least
    /// three entries when it runs.
    /// </summary>
    void TextT_TF2_2()

    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Huh?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "えっ? どうしたの?";
        }
        
        CancelImage();
        nellImage[7].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        // Sets targetObj[2]'s local scale to exactly one on every axis, replacing whatever scale
        // it had, then sets isLeftButtonPush on its Nell_Script. GetComponent returns null when
        // that component is missing, and the field assignment would then throw
        // NullReferenceException after the text was already set up.
        targetObj[2].transform.localScale = new Vector3(1, 1, 1);
        targetObj[2].GetComponent<Nell_Script>().isLeftButtonPush = true;

    }



    /// <summary>
    /// A plain line with portrait 27 and no scene changes; all its state comes from the shared
    /// reset steps.
    /// </summary>
    void TextT_TF2_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Wait!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "等等！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ちょっと待って!";
        }
        
        CancelImage();
        nellImage[27].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }





    /// <summary>
    /// Shows portrait 23; the Japanese translation uses ASCII commas where the Chinese uses
    /// full-width ones.
    /// </summary>
    void TextT_TF1_19()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Goodbye, Nell, goodbye.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "再见，诺尔，请保重。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "さようなら,ノエル,気をつけ";
        }
        
        CancelImage();
        nellImage[23].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }


    /// <summary>
    /// The three translations differ in content, and only the English names Snow.
    /// </summary>
    void TextT_TF1_18()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Bye, Snow.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那么……再见啦？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "うーん... さようなら！";
        }
        
        CancelImage();
        nellImage[4].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }


    /// <summary>
    /// The Japanese text uses a \n while the English and Chinese do not, so the row count depends
    /// on the chosen language.
    /// </summary>
    void TextT_TF1_17()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Yeah ... I suppose?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嗯！以后总会有再见面的时候的。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "はい！\n後でまた会う時間がある。";
        }

        
        CancelImage();
        nellImage[3].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }


    /// <summary>
    /// The English text has a space before its \n, which becomes a trailing space on the first row.
    /// </summary>
    void TextT_TF1_16()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Well then ... goodbye I guess? \nBut, we can still keep in touch right?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那么……再见了。\n我想以后还是可以再联系的，对吧？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "それで... さようなら\n私は右、後で再び連絡を取ると思います ? ";
        }
        
        CancelImage();
        nellImage[25].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }



    /// <summary>
    /// Chinese and Japanese share the same two-character ellipsis, while English uses six dots; the
    /// portrait is 0.
    /// </summary>
    void TextT_TF1_15()
    {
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
        
        CancelImage();
        nellImage[0].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }



    /// <summary>
    /// Shows portrait 25, one of the most common portraits in the TF1 lines.
    /// </summary>
    void TextT_TF1_14()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I wish I got the courage to give up everything too ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我真希望，能拥有你这样放弃现有一切的勇气……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は、あなたがこのように既存のすべてを放棄する勇気を持っている場合はいいのに...";
        }
        
        CancelImage();
        nellImage[25].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }



    /// <summary>
    /// Each translation has two sentences, but only the Chinese and Japanese split them with \n.
    /// </summary>
    void TextT_TF1_13()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "No, no. You are right ... and even a big muscular wolf like me is nothing but a tamed animal to them.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不，你说得对……\n就算我也是狼，但在他们眼中同样也是一样被那么对待的吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "いいえ、あなたは正しい...\n私はオオカミですが、彼らの目にも同じように扱われます。";
        }
        
        CancelImage();
        nellImage[25].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }



    /// <summary>
    /// Shows portrait 0; the Chinese text mixes a full-width comma with ASCII punctuation, stored
    /// exactly as written.
    /// </summary>
    void TextT_TF1_12()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ah, I'm just drawing an analogy, not trying to insinuate you.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "抱歉,我没想映射你。\n我只是打个比方.";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "申し訳ないが、君をマッピングすつもなかった。\n私はただ例える。";
        }
        
        CancelImage();
        nellImage[0].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }



    /// <summary>
    /// Same ellipsis text as TextT_TF1_15, but with portrait 26 instead of 0.
    /// </summary>
    void TextT_TF1_11()
    {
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
        
        CancelImage();
        nellImage[26].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }



    /// <summary>
    /// Only the English version names a wolf; the Chinese and Japanese texts are shorter and also
    /// break with \n.
    /// </summary>
    void TextT_TF1_10()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "The only freedom I get in this kind of society is to pick ... \nWhich wolf gets to eat me...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而无论我怎么选,\n都无法改变这个结果。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そして、私が選ぶ方法に関係なく、\n結果を変更することはできません。";
        }

        
        CancelImage();
        nellImage[0].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }



    /// <summary>
    /// This is the longest text in the file, with a \n in every language, so it has the most
    /// characters for the display to work through after typeCount restarts at zero.
    /// </summary>
    void TextT_TF1_9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "As long as I am still in this society, what awaits me is nothing but endless working and suffering ... \nEven if I could get my next job, my situation was not much different from a lamb jumping out from the mouth of a wolf into another one!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "只要我还这里，等待我的就无尽的加班与操劳……\n就算辞职跳槽，也无法改变一只羔羊跳进另一只狼嘴中的命运。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私がここにいる限り、私を待っている無限の残業と労働...\n辞任しても、ある子羊が別のオオカミの口に飛び込む運命は変わらない。";
        }

        
        CancelImage();
        nellImage[14].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }

    /// <summary>
    /// Shows portrait 24, which no other method in this file uses.
    /// </summary>
    void TextT_TF1_8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "为什么……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "なぜだ...";
        }
        
        CancelImage();
        nellImage[24].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }


    /// <summary>
    /// Shows portrait 0 with no overlay and no object moves.
    /// </summary>
    void TextT_TF1_7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So ...... I've decided not to look for another job at all. I'm gonna leave this modern society for good!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "所以……我不打算再去求职了，我想要离开这个地方。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "それで... 私はもう仕事を探すつもりはない、私はこの場所を残したい。";
        }

        
        CancelImage();
        nellImage[0].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }

    /// <summary>
    /// The Japanese translation is much shorter than the English and Chinese ones and has no \n.
    /// readInformation takes whichever string matches, with no check on length or content.
    /// </summary>
    void TextT_TF1_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "And employees who have resigned before would have a hard time getting another job.\nWhat's worse is that you still have to keep paying the rent, while you don't know when you'll get your next job...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且辞过职的员工再去别的公司求职的话是会很困难的哦……\n毕竟会问起你之前为什么辞职……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "結局のところ、他の会社...";
        }
        
        CancelImage();
        nellImage[25].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

    }




}
