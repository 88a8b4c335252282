/*
 * Each method loads one line of two-portrait dialogue. It picks a string by the saved "Language"
 * preference, turns on one entry in nellImage and one in leoImage, and resets the typing fields so
 * the line starts on a blank label. All the methods share the partial class's fields:
 * readInformation holds the chosen line, text is the label, and typeCount, readButton and isType
 * are reset together at the end of every method. The steps always run in the same order: choose
 * the string, call CancelImage, enable the portraits, then clear text and typeCount before isType
 * is set last. Some methods also set isFastRead or a soundOnlyImage entry, and no method resets
 * either one, so those values carry into whatever line runs next.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    #region Shop1_A

    /// <summary>
    /// The text is chosen by the int stored under "Language": 0 gives the English string, 1 the
    /// Chinese one and 2 the Japanese one. PlayerPrefs.GetInt returns 0 when the key is missing, so
    /// a fresh install takes the English branch. A stored value outside 0 to 2, such as 3, matches
    /// no branch, and readInformation keeps the text the previous method put there.
    /// </summary>
    private void Shop_1_A19()
    {
        // These are three separate if statements, not else-if, so GetInt is read three times per
        // line. Only one branch can match, because each compares against a different constant.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "At some point it's really amazing...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "某种意义上还真厉害啊……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            // Every method in this file assigns this same sentence for language 2, so changing it
            // means editing each method by hand.
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        // CancelImage is called before the activations below, so enabling the two chosen portraits
        // is the last change made to them for this line.
        CancelImage();
        // Each line turns on exactly one entry per portrait array; here that is nellImage[0] and
        // leoImage[11]. Across the file, one array takes index 0 and the other a nonzero index,
        // except in Shop_1_C11 and Shop_1_C13, where both take 0.
        nellImage[0].active = true;
        leoImage[11].active = true;

        // The label is emptied and typeCount zeroed before isType turns true. Anything that reacts
        // to isType therefore starts from a blank label and a count of zero, not the end of the
        // previous line.
        text.text = "";
        typeCount = 0;
        // readButton is hidden here, and none of the methods in this file switch it back on.
        readButton.active = false;
        isType = true;
    }  

    /// <summary>
    /// Same steps as the line before, with leoImage[10] in place of index 11; the same pairing
    /// returns in Shop_1_A26, Shop_1_B7, Shop_1_B13 and Shop_1_C6.
    /// </summary>
    private void Shop_1_A20()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Anyway, could you please don't mess around with this sort of thing later?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "总之能请你之后不要乱玩这类东西了吗……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[10].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// None of the Shop1_A methods assign isFastRead, so they run with whatever value the last
    /// caller left in it.
    /// </summary>
    private void Shop_1_A21()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Nope! I feel super good after fired them away!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不行！发射完之后超神清气爽的！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // The nonzero index moves to nellImage (11) and leoImage falls back to 0, the reverse of
        // the two lines before; Shop_1_B14 reuses nellImage[11].
        nellImage[11].active = true;
        leoImage[0].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }


    private void Shop_1_A22()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The run of question marks is literal text, and the Chinese branch uses full-width
            // marks of the same count.
            readInformation = "Ehh??????";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶？？？？？？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // leoImage[6] pairs with nellImage[0] here, and the same pairing recurs in Shop_1_B1,
        // Shop_1_B17 and Shop_1_C8.
        nellImage[0].active = true;
        leoImage[6].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A23()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n escape puts a real line break inside readInformation, and the Chinese string
            // breaks at the matching point, so both languages show two lines.
            readInformation = "What made you guys think it's okay to set this many traps to torture me?! This is the punishment for you!\nI mean nobody is going to die anyway.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "谁让你们搞那么多坑人的陷阱，这是对你们的惩罚——\n反正也没有人会死掉。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // nellImage[3] is used only in this method, together with leoImage[0].
        nellImage[3].active = true;
        leoImage[0].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A24()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \" escapes make the straight quotes part of the shown English text; the Chinese
            // branch uses full-width quote marks, which need no escaping.
            readInformation = "\"Nobody is going to die anyway...\"";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "“反正也没有人会死掉……”";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // Same portrait pair as Shop_1_A19; the text repeats part of the previous line, and only
        // the string differs.
        leoImage[11].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A25()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string keeps a space before the \n, so the first visual line ends with a
            // trailing space; the Chinese string has none.
            readInformation = "Bah!!! \nI'm merely a little bartender anyway, do whatever you like.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊啊——\n反正我只是个小酒吧的老板，随你便好了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[11].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A26()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // This long line has no \n, so any line breaking comes from the label's own wrapping
            // settings rather than from the string.
            readInformation = "Still, you'd better be careful...This is no different from using a stranger's stuff without permission, someone might make you pay for it someday...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不过你还是小心点……这相当于是未经允许用了陌生人的东西，可能会被报复的啊。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[10].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A27()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English and Chinese texts are one sentence each; only the language branches
            // differ, not the image or reset steps.
            readInformation = "Then maybe I should help you guys looking for him, that thermal weapon-bringing guy who's hiding on the island.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那我就顺便帮你们找找看好了，那个带着热兵器躲在岛上的人。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // nellImage[1] appears only in this method; every other nonzero nellImage index in the
        // file is different.
        nellImage[1].active = true;
        leoImage[0].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A28()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Then thank you very much I guess...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那还真是谢谢你了……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // leoImage[11] with nellImage[0] is also used by Shop_1_A19, A24, A25, B15 and B19, so
        // this pair is the most repeated one in the file.
        leoImage[11].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    #endregion

    #region Shop1_B
    /// <summary>
    /// Shop_1_B1 through B3 set isFastRead to false, B4 sets it to true, and B5 to B19 leave it
    /// untouched. If the B methods run in numeric order, B5 through B19 inherit true from B4 until
    /// B20 sets false again, and B21 then sets true.
    /// </summary>
    private void Shop_1_B1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I heard explosions again, is everyone okay-";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我又听见了爆炸声，大家还好………………";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[6].active = true;

        // isFastRead is assigned before isType turns true, so it already holds its new value when
        // the line is armed.
        isFastRead = false;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Leo! Forget all that nonsense, I just found out something important!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "列奥！别管那些有的没的了，我有大发现！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // nellImage[4] pairs with leoImage[0]; the same portrait returns in Shop_1_B18, Shop_1_C1
        // and Shop_1_C7.
        nellImage[4].active = true;
        leoImage[0].active = true;

        isFastRead = false;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The escaped quotes are kept in the English text; the Chinese branch ends with two
            // full-width question marks instead.
            readInformation = "Are those tribe members \"all that nonsense\" to you?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那些部落居民对你而言是“有的没的”嘛？？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[5].active = true;

        isFastRead = false;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // This string has a \n after the first sentence in both English and Chinese, so it
            // shows as two lines.
            readInformation = "Oh well, they are just fiiine (probably). \nThe important thing is that I might have seen that rocket launcher-bringing guy who's hiding on the island.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哎呀他们没事啦（大概）。\n重要的是我可能看见了那个带着导弹发射器藏在岛上的人！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[2].active = true;
        leoImage[0].active = true;

        // Of Shop_1_B1 to B4, this is the only method that sets isFastRead to true; the lines
        // after it keep that value until B20.
        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Oh? What does he look like? ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哦？他长什么样子？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // isFastRead is not assigned here, so the value left by the last line that set it, B4 when
        // called in order, stays in force.
        leoImage[3].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "He's a naked pink pervert dog!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是个不穿衣服的粉色变态狗！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // nellImage[18] is the highest nellImage index used in the file, so nellImage must hold at
        // least 19 entries or this line throws IndexOutOfRangeException.
        nellImage[18].active = true;
        leoImage[0].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English text is three periods and the Chinese text two ellipsis characters; both
            // are shown as literal characters.
            readInformation = "...";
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
        nellImage[0].active = true;
        leoImage[10].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The tilde in "no~ot" is literal text shown as written.
            readInformation = "I- I am a nudist, so I'm no~ot a pervert!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我，我是天体派，才不是变态啦！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // nellImage[7] is used here and again in Shop_1_B16, each time with leoImage[0].
        nellImage[7].active = true;
        leoImage[0].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Okay, then I'll let my comrades to retrieve those rocket launchers.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "行吧，那么我就通知其他人去把那些导弹发射器回收掉好了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // leoImage[3] is used by this method and Shop_1_B5 only, both times with nellImage[0].
        leoImage[3].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B10()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What are you guys gonna do with those machines then?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你们要拿那些机器怎么办呢？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // nellImage[6] also appears in Shop_1_B12 and Shop_1_C5, always with leoImage[0].
        nellImage[6].active = true;
        leoImage[0].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B11()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Both language strings break after the first word with \n; the Chinese text is longer
            // than the English one but splits at the same point.
            readInformation = "Hmm ... \nmaybe we will melt those iron down and recast them into farm tools.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嗯——\n按照其他人的德行，可能会把那些铁疙瘩融了拿去重铸成农具吧……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // leoImage[1] pairs with nellImage[0] here and again in Shop_1_C4.
        leoImage[1].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B12()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Like the line before, this string uses \n to put the opening exclamation on its own
            // line.
            readInformation = "Ha ... \nreally as native as it gets.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哈——\n还真是不折不扣的土著呢。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[6].active = true;
        leoImage[0].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B13()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Nothing wrong with enjoying farm work, better than being a robber.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "喜欢种地不是坏事，总比当强盗强。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // This is the same portrait pair as Shop_1_A20, with no isFastRead change.
        leoImage[10].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B14()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // This is a single line with no \n, so wrapping is left to the label.
            readInformation = "Speaking of robbers, you guys should watch out for that pink dog! He is probably here to rob something from your island.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "说到强盗，你们可要小心那个粉色狗哦！他可能就是来抢你们岛上的什么东西的。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[11].active = true;
        leoImage[0].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B15()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English text starts with an ellipsis and a space; both are kept as part of
            // readInformation.
            readInformation = "... Hey, He's not the guy who was shooting around randomly on the island with a rocket launcher.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……拿着火箭发射器在岛上乱射的家伙可不是他哦。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[11].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B16()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n after the first word splits both the English and the Chinese text into two
            // lines.
            readInformation = "I ... \nI used up all his ammo to stop his atrocities in advance! I think you guys should thank me.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那！\n那还不是多亏了我事先用掉了他的弹药，才提前制止了他的暴行嘛！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[7].active = true;
        leoImage[0].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B17()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "This is your justification????";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是这个道理嘛？？？？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // Same pair as Shop_1_A22, with leoImage[6] and nellImage[0].
        leoImage[6].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B18()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // This is one of the longest strings in the file and has no \n; the Chinese branch is
            // a single sentence as well.
            readInformation = "All right, all right, let's not get hung up on minor details like that, I'm actually dying of thirst.Hey you, bartender, hurry up and make something to drink for meee~";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好啦好啦别去纠结这些细枝末节啦，说起来我口渴死了你这个酒吧老板快点给咱一点喝的吧~";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[4].active = true;
        leoImage[0].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B19()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Eh, FINE, what do you want anyway?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "唉，行吧，你要什么？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // This is the last B line that leaves isFastRead unchanged before B20 sets it again.
        leoImage[11].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_B20()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The tildes split the English and Chinese texts into single-syllable pieces and are
            // shown literally.
            readInformation = "Le~mon~grape~fruit~ice~tea~";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "柠~檬~柚~子~冰~茶~";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // nellImage[13] is used only in this method.
        nellImage[13].active = true;
        leoImage[0].active = true;

        // isFastRead goes back to false for this line only; the next method sets it to true.
        isFastRead = false;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    private void Shop_1_B21()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "We don't have that kind of stuff here!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没有那种东西！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // leoImage[12] is the highest leoImage index used in the file, so leoImage needs at least
        // 13 entries; Shop_1_C9 and C10 use it too.
        leoImage[12].active = true;

        // From here on, every method in the file sets isFastRead to true, so the Shop1_C lines do
        // not depend on the value left by earlier lines.
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    #endregion

    #region Shop1_C
    //结尾关于奶奶的吐槽
    private void Shop_1_C1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'm baack~";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我回来啦~";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[4].active = true;
        leoImage[0].active = true;
        // Every Shop1_C method repeats this assignment, so calling one of them out of order still
        // runs with isFastRead set to true.
        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_C2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Great work completing the trial, food and drinks are on the table over there. Please help yourself. ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "闯关辛苦了，食物和饮料放在了那边的桌子上，请用吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // leoImage[7] is used only in this method.
        leoImage[7].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_C3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Phew~ Life here is not bad at all. Eating and sleeping are best after a long day's work, and no need to think about complicated stuff.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "呼~这里的生活也不赖嘛，活动完了之后吃饭睡觉什么都香，也不用考虑什么乌七八糟的事情。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // nellImage[5] is used only in this method.
        nellImage[5].active = true;
        leoImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_C4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Oh, it's only for now. Once you officially joined us, you are going to do some real work.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "只是现在而已哦，等你正式加入了我们可是要干活的。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[1].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_C5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The tildes at the end of the English and Chinese texts are literal characters.
            readInformation = "Anyway it's much more comfortable than the days at the company before. Ha~ If there was lemon grapefruit ice tea to drink, then it would be even better~~";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "反正比起之前在公司里吃也吃不好睡也睡不好的日子要自在的多，哈~如果有柠檬柚子冰茶喝就更好啦~~";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[6].active = true;
        leoImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_C6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // This is one sentence block without \n; the exclamation mark sits mid-string in both
            // languages.
            readInformation = "I told you we don't have any of that for now! Anyway, the Food and drinks are over there, go eat it now or it'll get cold.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "所以说暂时没有那种东西啦！吃的喝的都在那边，快去吃吧不然要凉了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[10].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_C7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The tilde after the last word is part of the text in both branches.
            readInformation = "Okay, grandma~";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好的老奶奶~";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[4].active = true;
        leoImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_C8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Same portrait pair as Shop_1_A22 and Shop_1_B17.
            readInformation = "Who are you calling grandma!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "谁是老奶奶啊！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[6].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_C9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The four trailing spaces after the ellipsis are part of readInformation in both
            // English and Chinese.
            readInformation = "Ugh...    ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "唉……    ";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // leoImage[12] appears with nellImage[0] here and in the next method, so the same portrait
        // stays up across the two lines.
        leoImage[12].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_C10()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n splits the English and Chinese texts into two lines at the same point.
            readInformation = "Say, can't you just not throw that kind of stuff all over the place... \nIt doesn't matter if it is used by that fox newcomer, but what if all this ruckus is detected by other countries? ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我说你，能不能不要老是把那种东西留在肉眼可见的地方啊……\n被那个新来的狐狸用了倒是无所谓，要是这动静被其他国家侦测到了怎么办？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[12].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_C11()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "It's will be fine ~ this island is surrounded by storms all year round, other countries could hardly know any details about here anyway, could they?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没关系啦~反正这个岛屿常年被暴风环绕，别国几乎了解不到这里的详细情况不是嘛。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[0].active = true;
        // soundOnlyImage is first used here. Index 1 is enabled while both portrait arrays sit at
        // 0, so soundOnlyImage needs at least two entries. Like the portraits, it is set after
        // CancelImage.
        soundOnlyImage[1].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_C12()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \" escapes keep the quoted phrase in the English text, and the \n splits it
            // after the first sentence; the Chinese branch uses full-width quotes.
            readInformation = "That's what I said... But it's still better to be careful. \nAlso what I told that fox was \"there is no high - tech equipment on this island\", and then she just found the rocket launcher you left there soon after!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "话是这么说……但是还是小心点为妙吧。\n而且我给那个狐狸的说法是“这个岛上没有高科技设备”，结果刚说完没多久她就发现了你留在那里的导弹发射器唉！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[10].active = true;
        // Here soundOnlyImage[0] is enabled alongside leoImage[10], unlike the neighbouring lines,
        // which use index 1 with both portraits at 0.
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_C13()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hrm, hrmhrm... Oh actually that, too, is part of the experiment! ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哼，哼哼……那其实也是试验的一环哦！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[0].active = true;
        // Same image set as Shop_1_C11: nellImage[0], leoImage[0] and soundOnlyImage[1]. Like all
        // the Shop1_C lines, it ends with isFastRead true and isType armed.
        soundOnlyImage[1].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    #endregion
}
