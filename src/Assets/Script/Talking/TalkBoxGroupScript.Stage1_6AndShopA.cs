/*
 * Each method sets up one dialogue line for the stage 1-6 scenes or the first shop conversation,
 * and all follow the same shape. It reads the Language preference, puts the English, Chinese or
 * Japanese string into readInformation, then resets the shared display state. That means calling
 * CancelImage, turning on one nellImage entry (plus one leoImage entry in the Shop methods),
 * emptying text.text, zeroing typeCount, hiding readButton and setting isType to true. A few
 * methods also leave state behind: Text1_6_E21 and Text1_6_E28 play Animator states on
 * targetObj[3], and Text1_6_E23 turns the text red until Text1_6_E24 sets it back to white.
 */
using UnityEngine;
//剧情文本控制脚本
public partial class TalkBoxGroupScript : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs.GetInt returns 0 when the "Language" key has never been saved, so a fresh
    /// install takes the English branch. A stored value other than 0, 1 or 2 matches no branch, and
    /// readInformation keeps whatever string the previous line left in it.
    /// </summary>
    private void Text1_6_E21()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The three tests are separate ifs rather than else-if, so the preference is read
            // three times, but at most one branch can match a given value.
            readInformation = "It seems that this stage have been completely messed up...";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这最后一条试炼之路，看来已经面目全非了啊……";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            // Language 2 assigns one fixed Japanese sentence, and every method in the partial
            // class shown here uses that same text for its Japanese branch.
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        // CancelImage is called before any portrait is switched on, so the entry enabled on the
        // next line is set after whatever CancelImage changes.
        CancelImage();
        // Index 15 selects the portrait for this line. Every nellImage index used in these methods
        // must exist in the array; the highest used is 33, in Text1_6_E28.
        nellImage[15].active = true;
        // Emptying text.text and resetting typeCount to 0 together make sure no text from the
        // previous line stays on screen when the new readInformation is shown.
        text.text = "";
        typeCount = 0;
        // readButton is hidden while a line is set up, and none of these methods turns it back on.
        readButton.active = false;
        // isType is switched on in every method after readInformation and the counters have been
        // set.
        isType = true;
        // Animator.Play jumps the Animator on targetObj[3] straight to the state named "Sus".
        // GetComponent is looked up on every call, and if it finds no Animator, Play is called on
        // null and throws.
        targetObj[3].GetComponent<Animator>().Play("Sus");
    }

    /// <summary>
    /// Same steps as Text1_6_E21 with portrait 25 but no Animator call, so targetObj[3] stays in
    /// the state E21 put it in.
    /// </summary>
    private void Text1_6_E22()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Nell, even though I'm no too happy about your previous air strike actions ... but this stage really needs to be rebuild.";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The \n splits the Chinese text into two displayed lines, while the English string
            // for the same line has no break.
            readInformation = "诺尔，虽然之前我一直对你狂轰滥炸的行为有所不满……\n但是这块区域真的是得重建了。";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[25].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Besides the usual reset, this line also changes the text colour, which stays in effect after
    /// the method returns.
    /// </summary>
    private void Text1_6_E23()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But there are some things that can only be built by destroying all that previously existed.";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "有些东西，是要把原先存在的东西全部摧毁掉才能建立的。";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[31].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
        // new Color(1, 0, 0) is opaque red (alpha defaults to 1). Nothing here restores it, so the
        // next lines are drawn red until Text1_6_E24 assigns white.
        text.color = new Color(1, 0, 0);
    }

    /// <summary>
    /// Follows Text1_6_E23 in the E-numbering and undoes its colour change.
    /// </summary>
    private void Text1_6_E24()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So, take this as a request, please destroy this stage completely!";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "所以，这次就由我拜托你，把这一路上的东西全部轰炸至渣吧！";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[32].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
        // new Color(1, 1, 1) is opaque white. If Text1_6_E23 was not shown first, this only
        // re-applies white.
        text.color = new Color(1, 1, 1);
    }

    /// <summary>
    /// Uses portrait 23, the same index Text1_6T_10 uses later.
    /// </summary>
    private void Text1_6_E25()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I even see a new kind of weapon there...";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这些武器甚至又多了一种……";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[23].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6_E26()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Well ... don't mind if I do then~";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The tildes and the \n are part of the displayed string.
            readInformation = "吼吼~~\n那么我就不客气啦！";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Last line of the E sequence here, and the second to drive targetObj[3]'s Animator.
    /// </summary>
    private void Text1_6_E28()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Go! Nell! Go!";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "去吧！诺尔！！";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[33].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
        // Plays "Pose" on the same Animator that Text1_6_E21 set to "Sus", so targetObj[3] ends
        // the sequence in this state unless something else changes it.
        targetObj[3].GetComponent<Animator>().Play("Pose");
    }

    /// <summary>
    /// Starts the T sequence, which uses only nellImage entries and makes no colour or Animator
    /// change, so the colour in effect when it starts carries through all ten lines.
    /// </summary>
    private void Text1_6T_1()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Nell! Are you all right?";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诺尔！你没事吧？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // Index 19 appears again in Shop_1_A11 and Shop_1_A15.
        nellImage[19].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6T_2()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // A single long English sentence with no \n, so any wrapping depends on the text
            // component, not on this string.
            readInformation = "I saw a bunch of robots who look just like me, and when I came close to them, I got attacked immediately!";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我看到了一堆和我长得一样的机器人，见到我之后直接就袭击了过来！";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6T_3()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The escaped \" pairs put literal double quotes into the shown text.
            readInformation = "Talk about \"fashionably late\"... I already defeated one by myself!";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你这警告来的也太晚了！我已经自己解决了一只了都……";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6T_4()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n in both the English and Chinese strings splits the line into two sentences on
            // screen.
            readInformation = "I didn't know that the guy hiding on our island got this kind of advanced technology...\nThis guy sure got some tricks up his sleeves.";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "潜伏在岛上的这个家伙，居然还有这种技术嘛……\n看起来是个很厉害的家伙呢。";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[15].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6T_5()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Both languages carry a \n at the same point, keeping the two-part layout consistent.
            readInformation = "Or maybe he is just rich...\nBut to be honest, I never seen any robot this advanced except here.";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "也可能就是单纯有钱……\n虽然这种程度的机器人，我在这座岛外面的世界也没有见过就是了。";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[20].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Shortest lines in the sequence; with so few characters, the display finishes quickly.
    /// </summary>
    private void Text1_6T_6()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ehehe...";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嘿嘿……";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[21].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6T_7()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // English uses an ASCII "?" and Chinese a full-width "？", so the two branches are
            // different strings even though they look alike.
            readInformation = "?";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // Portrait 17 is the most reused index here, also set by Text1_6T_3, Text1_6C_1 and
        // Text1_6B_2.
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6T_8()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The trailing space is part of the string and counts toward its length like any other
            // character.
            readInformation = "What are you laughing about? My trial is already a real mess! ";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我的试炼已经被搅得乱七八糟了都，你在那傻乐个什么啊。";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[2].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6T_9()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string ends with a space after the \n-separated second sentence.
            readInformation = "Nothing, you should keep going.\nBy the way, I already cleared those traps that weren't supposed to be there for you. ";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没什么，你接着往右走吧。\n和试炼无关的机关都已经被我清理掉了。";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // Index 22 is used only by this method in this set.
        nellImage[22].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6T_10()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That's oh so nice of you...";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那你还真是好心……";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[23].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// A standalone line outside the E, T, B and A sequences, with the same reset steps and
    /// portrait 17.
    /// </summary>
    private void Text1_6C_1()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "The battery has no energy. Maybe there is a way to recharge it?";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这炮台没有能量了，或许有什么办法能给它充能呢？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6B_1()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English and Chinese branches assign identical text, so both languages show the
            // same three-line message, split by its two \n breaks.
            readInformation = "Error(0x4C656F):\nUnassignedReferenceException: The variable Nell of Target has not been assigned.\nYou probably need to assign the Nell variable of the TargetTrace script in the inspector.";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "Error(0x4C656F):\nUnassignedReferenceException: The variable Nell of Target has not been assigned.\nYou probably need to assign the Nell variable of the TargetTrace script in the inspector.";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        // Portrait 16 is shared with Text1_6A_1 and Text1_6A_3.
        CancelImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6B_2()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // English uses three ASCII dots while Chinese uses the two-character "……", so their
            // lengths differ (3 versus 2).
            readInformation = "...";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6B_3()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Boo!!!";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The Chinese branch uses upper-case "BOO" followed by full-width exclamation marks,
            // unlike the English "Boo!!!".
            readInformation = "BOO！！！";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[18].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6B_4()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Kyaaahhh?!";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "咿啊啊？！";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // Index 24 is used only here.
        nellImage[24].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6A_1()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The asterisks and the full-width parentheses in the Chinese version are part of the
            // displayed string.
            readInformation = "*synthesized voice* Hello~";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "（电子合成声）Hello~";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6A_2()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The hyphenated "R-robot" is part of the displayed text.
            readInformation = "R-robot dog?";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "机……机械犬？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6A_3()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string here is much longer than the Chinese one, so the English display
            // takes more characters.
            readInformation = "I apologize if the sudden extension of my neck startle you, but as a robot dog made by Dr. bun, it is my duty to stop you from passing this point.";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "脖子突然伸长让你吃了一惊吧，其实我是阿邦博士制作的机械狗哦。";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6A_4()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Are you some kind of east Asian yaokai!?";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // Portrait 7 repeats the one from Text1_6A_2, so these two lines share an expression.
            readInformation = "你这是什么，辘轳首嘛？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Text1_6A_5()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Now I can't pass through just because of you stupid dog!";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // Portrait 2 is shared with Text1_6T_8.
            readInformation = "可恶，被你这一整迟疑了一下，现在过不去了啦！";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[2].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Shop methods switch on two portraits per line: one nellImage entry and one leoImage entry,
    /// both after CancelImage.
    /// </summary>
    private void Shop_1_A1()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What just happened??? \nA-an enemy attack??????";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "刚刚的是什么动静啊？？？\n难道是敌袭嘛？？？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // In every Shop method one of the two indices is 0 and the other is not; leoImage indices
        // used here are 0, 3, 5, 6 and 10, so leoImage needs at least 11 entries.
        leoImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A2()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Here nellImage uses index 4 and leoImage index 0, the reverse of the pairing in
            // Shop_1_A1.
            readInformation = "I'm back!";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我回来啦！";
        }
        //语言——日文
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

    private void Shop_1_A3()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The run of spaces before \n is part of readInformation and adds to its length before
            // the second sentence starts on a new line.
            readInformation = "Huh?          \nAh, it's you! Scared the heck out of me.";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶诶？        \n啊，是你啊，吓死我了。";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A4()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Two \n-free sentences come before the break in English; the Chinese text has the
            // same break position, so both show two lines.
            readInformation = "Speaking of which, did you just heard that explosion sort of sound? \nWe do have a mine out there, but the sound does not seems to come from there.";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "说起来，你有没有听到刚刚的像是爆炸一样的声音啊？\n虽然说我们这里有个矿山，但是似乎声音不是从那个方向传来的……";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A5()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Contains two \n breaks, so it is shown on three lines in both English and Chinese.
            readInformation = "I was about to ask you... \nI just found a rocket launcher and a pile of ammo at the end of the stage, I thought it was fireworks and fired them away. \nBut I thought you said you don't have that kind of modern stuff here?";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我还准备问你呢……\n我刚刚在关卡的终点找到了一辆导弹发射器和一堆弹药，以为是烟花就把它用掉了。\n但是你不是说你这里没有这种现代设备的嘛？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // Index 18 is also used by Text1_6B_3.
        nellImage[18].active = true;
        leoImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A6()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // As in Shop_1_A3, the spaces before \n are counted as part of the string.
            readInformation = "Huh??       \nIt was you who make all that ruckus? ";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哈？？      \n搞半天刚刚那么大动静是你搞出来的？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A7()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hey, don't answer questions with questions! And it scared the heck out of me too, alright!?";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不要用问题回答问题啊喂，而且我自己也被吓得半死好不好！";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // Index 3 on nellImage pairs with leoImage 0; Shop_1_A17 uses the same pair.
        nellImage[3].active = true;
        leoImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A8()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Trailing spaces before \n again pad the first part of the line.
            readInformation = "Hmm...        \nWhere did that come from?";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊啊……      \n那里怎么会有那种东西呢？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // leoImage index 10 appears here and again in Shop_1_A10 and Shop_1_A14.
        leoImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A9()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...Ah! Could it be...?";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // Short line; the Chinese version starts with "……", which counts as two characters.
            readInformation = "……啊！难道说……";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        leoImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A10()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string has no line break, while the Chinese string for the same line
            // also fits on one line.
            readInformation = "This is terrible, it seems that some suspicious figure beside you have come to this island...";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这下糟了啊，看来除你以外还有别的可疑人物跑岛到上来了啊……";
        }
        //语言——日文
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

    private void Shop_1_A11()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I am a suspicious figure? ";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // Portrait 19 on nellImage with leoImage 0 matches Shop_1_A15.
            readInformation = "原来我也是可疑人物嘛？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[19].active = true;
        leoImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A12()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "We do have some homemade explosives for mining, but definitely no such thing as a rocket launcher.";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The Chinese string has a second sentence after \n that the English string lacks, so
            // the Chinese display runs longer.
            readInformation = "我们这里虽然可能有用来开矿的土制炸药，但是导弹发射器那种程度的东西肯定是没有的。\n所以只有可能是有什么其他人跑到岛上来了。";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // leoImage index 3 is used only in this method.
        leoImage[3].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A13()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n puts the question on its own line in both languages.
            readInformation = "What? \nCould it be that somebody wants to use that to conquer the natives here?";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶诶？\n难道是想要用那种东西来征服这里的土著嘛？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // Index 8 on nellImage is used only here.
        nellImage[8].active = true;
        leoImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A14()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Escaped \" quotes and a \n both appear in the English text; the Chinese version uses
            // full-width quotation marks instead.
            readInformation = "And you just said you \"thought it was fireworks and fired them away\" didn't you? \nAre those tribe member in your trial okay?";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且你刚刚说了“以为是烟花就把它用掉了”这种话吧？！\n参加你试炼的部落成员真的没事吗？";
        }
        //语言——日文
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

    private void Shop_1_A15()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Both strings break after the laugh with \n before the explanation.
            readInformation = "Hah...hah, hah... \nI was so mad about the all those traps back then, so I...";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哈……哈哈哈……\n因为那个时候被机关搞得一肚子火，就……";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[19].active = true;
        leoImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A16()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Upper-case words in the English string are shown exactly as written; nothing here
            // changes their case.
            readInformation = "HOW could anyone's first reaction after seeing a ROCKET launcher on the road be to SHOOT WILDLY??? ";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "怎么会有看到路边的导弹发射器之后第一反应是乱射一通的人啊啊啊？？？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        nellImage[0].active = true;
        // leoImage index 6 is set here as in Shop_1_A1, Shop_1_A6 and Shop_1_A9.
        leoImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    private void Shop_1_A17()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Ends with three ASCII question marks in English and three full-width ones in
            // Chinese.
            readInformation = "Generally, you don't expect to see a rocket launcher on the road, do you???";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "一般来说也不会太可能会在路边看到野生的导弹发射器吧？？？";
        }
        //语言——日文
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        CancelImage();
        // Reuses the nellImage 3 and leoImage 0 pair from Shop_1_A7.
        nellImage[3].active = true;
        leoImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Last Shop line in this set. It leaves nellImage 7 and leoImage 0 on until the next method's
    /// CancelImage call.
    /// </summary>
    private void Shop_1_A18()
    {
        //语言——英文
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string ends with a trailing space that is part of the displayed text.
            readInformation = "And, I don't know for what reason...Those rockets clearly could blow up the ground, but did nothing to living creatures. ";
        }
        //语言——中文
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且不知道是因为什么原因……那些导弹明明能炸碎地面，但是却对生物没什么杀伤力的样子……";
        }
        //语言——日文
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
}
