/*
 * Chooses the localized line of dialogue and the character portrait for each step of a
 * conversation, one parameterless method per spoken line. Every method reads the integer
 * preference "Language" and stores the English (0), Chinese (1) or Japanese (2) string in
 * readInformation. It then runs the same reset: CancelImage, enable one nellImage entry by index,
 * empty the text component, zero typeCount, hide readButton and raise isType. The fields are
 * shared across the class and overwritten on each call, so whichever method ran last decides the
 * string and portrait in place. A few methods also enable a bangImage entry and move two targetObj
 * entries along z.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    /// <summary>
    /// Selects one of three strings by stored language and enables portrait index 18, the same
    /// index Text1_3_9L uses. For example, with Language saved as 1, only the second branch matches
    /// and readInformation gets the Chinese line.
    /// </summary>
    void Text1_3_3()
        {
            //Talk1:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Is this some kind of social experiment about destrudo?";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "难道这是什么关于证明人天然有破坏欲的社会实验吗？";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "人間の自然な破壊欲を証明する社会実験とは何か。";
            }
            // CancelImage is called before the new portrait is switched on, so whatever
            // CancelImage changes, the SetActive(true) on the next line has the final say for this
            // entry during this call.
            CancelImage();
            nellImage[18].SetActive(true);
            // The typing state is reset in a fixed order: displayed text emptied, typeCount back
            // to 0, readButton hidden. isType is raised last, after the text and counter are
            // already cleared.
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 10, shared with Text1_3_1. The \n escape in each string starts the
    /// second sentence on a new line when the string is shown in the UI Text component.
    /// </summary>
    void Text1_3_2()
        {
            //Talk1:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "And the amount of these weapons is just kept increasing... \nI'm starting to suspect that whether this guy is intentionally leaving these stuff to me...";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "而且发射器又增加了一台……\n我都开始怀疑这家伙是不是在故意把这些东西留给我了……";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "そして、送信機は別の1つ追加しました... \n私は、この男が意図的に私にこれらのものを残しているかどうか疑問に思い始めた...";
            }
        // Same reset sequence as Text1_3_3. Only the indentation differs, and it has no effect on
        // behaviour.
        CancelImage();
        nellImage[10].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }

    /// <summary>
    /// Same pattern with portrait index 10. The strings contain no line break, so each language
    /// yields a single line of text.
    /// </summary>
    void Text1_3_1()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Ah. It's that naked pervert dog pink again ...";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "啊，又是那个，裸体粉色变态狗……";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[10].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Portrait index 17 is enabled here and nowhere else in these methods. The Chinese string ends
    /// with a tilde, which is kept as a literal character.
    /// </summary>
    void Text1_3_1L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Some hard works huh?";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "辛苦啦~";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[17].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 7, the index most often used in these methods. Text1_2_1, Text1_2_4,
    /// Text1_1_1, Text1_1_2 and Text1_5_P3_4A use it as well.
    /// </summary>
    void Text1_3_2L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Leo? What are you doing here?";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "诶，列奥？你在这里做什么？";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[7].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 14. Each string contains one \n, so the second sentence starts on a
    /// new line in both English and Chinese.
    /// </summary>
    void Text1_3_3L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "See this recycling sign beside me? \nI'm here to recycle your items.";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "看到我边上这个回收标志了吗？\n我是来回收道具的。";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[14].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Yields exactly the same three strings and the same portrait index 14 as Text1_3_3L. Calling
    /// either method leaves the shared fields in the same state.
    /// </summary>
    void Text1_3_4L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "See this recycling sign beside me? \nI'm here to recycle your items.";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "看到我边上这个回收标志了吗？\n我是来回收道具的。";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[14].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 6, also used by Text1_3_13L and Text1_2_5. The English and Chinese
    /// strings each break after the first short exclamation.
    /// </summary>
    void Text1_3_5L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "What? \nYou are here to rob me?!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "诶——\n你要抢走我身上的道具吗？！";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 16. The English string is the longest in this group and breaks once
    /// with \n before its last sentence.
    /// </summary>
    void Text1_3_6L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Well ... those items were put into the blue boxes by us in the first place, and it is only logical that public property should be eventually returned to the community, right?\nBesides, I'll give you some tokens, just give them to me.";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "那些道具本来就是我们放进蓝色盒子里的诶，公共物品最后收归公有难道不是很正常的嘛——\n再说了，我会给你些代币的，就给我吧。";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[16].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 21, also used by Text1_3_15L and Text1_3_17L.
    /// </summary>
    void Text1_3_7L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "So ... it's like recollecting trash?";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "那……相当于是收废品喽？";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[21].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// The English string has one \n and the Chinese string has two. With Language 0 the text comes
    /// out as two lines, and with Language 1 it comes out as three.
    /// </summary>
    void Text1_3_8L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "That's kinda what I just said? \nBut the main reason is we can't let the items you carry have an unintentional influence on the rest of the trials.";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "嗯——算是吧？\n不过主要是怕你身上的道具可能会对后续关卡造成意料之外的影响。\n你可别想着把道具藏在身上哦？";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[15].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 18, as Text1_3_3 does. Both the English and Chinese strings break
    /// after the question.
    /// </summary>
    void Text1_3_9L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "So you are gonna body-search me ? \nD-don't you dare to take this as an opportunity to molest me!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "那，那你要搜我身的吧？\n可不要趁机揩油哦？";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[18].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 16. The strings contain no \n, so any wrapping depends only on the
    /// Text component's own layout settings.
    /// </summary>
    void Text1_3_10L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "You, as a fox who is naked In half of the time, are not qualified to say these things to me.";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "被一个老是不穿衣服的家伙这样说，真是不甘心啊……";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[16].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 14. The single-line strings go through the same reset as every other
    /// method here.
    /// </summary>
    void Text1_3_11L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "By the way, even though it's a little hard, but if you bring me that cheese from earlier, I'll give some extra rewards.";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "说起来，虽然有亿——点难，但是你可以试着把那个奶酪带给我，会给你额外奖励的哦？";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[14].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 16, the same as Text1_3_6L, Text1_3_10L and Text1_3_14L.
    /// </summary>
    void Text1_3_12L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "And, please don't beat me with that pan over there.";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "以及，请不要用那边的铁锅殴打我。";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[16].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 6. The Chinese string breaks once and the English string does not, so
    /// the line count depends on the language.
    /// </summary>
    void Text1_3_13L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "... What was that all about? Have you been beaten with that by someone before?";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "为什么要专门提这一嘴啊……\n难道你之前被人用那个殴打过吗？";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 16. This is the shortest English string in these methods.
    /// </summary>
    void Text1_3_14L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "*Cough*";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "咳咳咳咳咳……";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[16].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 21. The strings end with ellipses, which are stored as literal
    /// characters.
    /// </summary>
    void Text1_3_15L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "What the- how did you ...";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "……你是怎么……";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[21].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Portrait index 22 is enabled here and nowhere else in these methods. The strings end with a
    /// tilde character.
    /// </summary>
    void Text1_3_16L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Shortcuts for employees~";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "员工专用通道~";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[22].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 21, the third method to use it.
    /// </summary>
    void Text1_3_17L()
    {
        //Talk:
        if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "O ... k?";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "好吧。";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
            }
        CancelImage();
        nellImage[21].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }
    /// <summary>
    /// Portrait index 12 is enabled only here. Each string breaks after its first part with \n.
    /// </summary>
    void Text1_2_6()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Ahahahahahahahaha.\nShow me what you can do!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "嘿嘿\n让我看看你能做什么吧！！！！";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ヘイ、ヘイ\n何ができるか見せて!!!!";
            }
            CancelImage();
            nellImage[12].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// The \" escapes put literal double quotes around the word in the English and Japanese strings
    /// without ending the C# literal. Enables portrait index 6.
    /// </summary>
    void Text1_2_5()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Hmmmmmm. \nSince these \"fireworks\" are not lethal ...";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "嗯——\n反正这些，“烟花”，也没有什么杀伤力……";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "うーん 、 とにかく、 \"花火\"は、何も殺す...";
            }
            CancelImage();
            nellImage[6].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 7. Each string is a single line.
    /// </summary>
    void Text1_2_4()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Wait,is that a new rocket launcher?";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "好像发射器还多了一台……？";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "送信機がもう1つあるように...?";
            }
            CancelImage();
            nellImage[7].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// The run of spaces before \n is part of each string and is kept as written, so it counts as
    /// ordinary characters in the text. Portrait index 4 is enabled only here.
    /// </summary>
    void Text1_2_3()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "And he lefts a lot of ammo again... I mean! Fireworks!              \nEh, fireworks, part of the celebration.";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "而且似乎又留下了一堆弹药……               \n咳咳咳我是说，烟花爆竹。嗯，烟花爆竹。";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "そして、それは弾薬の別の束を残しているようだ...               \n咳と咳、つまり花火。 まあ、花火。";
            }
            CancelImage();
            nellImage[4].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 8, also used by Text1_5_P2_2A.
    /// </summary>
    void Text1_2_2()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "*inhale* Suspicious!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "（吸气）可疑人物发现！";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "不審者を見つけた!";
            }
            CancelImage();
            nellImage[8].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 7, the same as the Text1_1_1 and Text1_1_2 methods that follow.
    /// </summary>
    void Text1_2_1()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Huh? That guy is ...";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "诶，刚刚那个人……";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "うーん、あの男...";
            }
            CancelImage();
            nellImage[7].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 7. Each string is a single line.
    /// </summary>
    void Text1_1_1()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Huh? What's this, some kind of fireworks?";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "诶？这是什么，烟花嘛？";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "えっ? 花火は?";
            }
            CancelImage();
            nellImage[7].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 7 again, so if this follows Text1_1_1, the same index is re-enabled
    /// after CancelImage.
    /// </summary>
    void Text1_1_2()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "And there is a launcher thing over there, I wonder why ...";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "而且面前还有台像是发射器样的东西，为什么……";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "そして、あなたの前には、送信機のようなものがあります、なぜ...";
            }
            CancelImage();
            nellImage[7].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 3. Only the Chinese string breaks with \n.
    /// </summary>
    void Text1_1_3()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Ah, I know!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "啊——\n我明白了！";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "ああ - 私は参照してください!";
            }
            CancelImage();
            nellImage[3].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 3, as Text1_1_3 and Text1_1_6 do. The asterisks in the Chinese and
    /// Japanese strings are literal characters.
    /// </summary>
    void Text1_1_4()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "This must be the fanfare stuff for my victory, Just like that old Foxmicom game!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "这一定是像超级马**奥里通关烟花一样的东西吧！";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "これは、スーパーマ****オリーの通関花火のようなものでなければなりません!";
            }
            CancelImage();
            nellImage[3].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 1, shared with CityStory1_1_1.
    /// </summary>
    void Text1_1_5()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Why are the employees responsible for launching the fireworks not here? Did they go AWOL?";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "负责发射烟花的员工为什么不在？翘班去了吗？";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "花火の打ち上げを担当する従業員は、なぜいないのですか? シフトは?";
            }
            CancelImage();
            nellImage[1].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 3. The English string ends with a trailing space that is kept in
    /// readInformation, and it breaks once with \n.
    /// </summary>
    void Text1_1_6()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Better! Then I can do it myself. \nI'm not allowed to launch fireworks in my hometown since I'm a kid, so now it's my chance! ";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "那我自己来好了，以前住的地方禁止燃放烟花爆竹，这次我可要好好过过瘾！";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "その後、私は自分自身に来て、花火や爆竹を発射する前に住んでいた場所、私は良い時間を過ごす必要があります!";
            }
            CancelImage();
            nellImage[3].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Besides the usual reset, this method enables bangImage index 3 and moves two targetObj
    /// entries along z. So nellImage, bangImage and targetObj must all be assigned before it runs.
    /// </summary>
    void Text1_5_P3_1A()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Humph!\nDidn't expect that you would discover my secret lab too, more reasons for me to destroy you completely!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "哼哼——\n没想到你还发现了我的秘密实验室，这么一来我就更不能放过你了！";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "うーん、まだ私の秘密の研究室を見つけたとは思ってもみなかった。";
            }
            CancelImage();
            nellImage[14].SetActive(true);
            // bangImage[3] is enabled after CancelImage, just like the nellImage entry. The
            // bangImage indices used in these methods are 3, 5 and 6.
            bangImage[3].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
            // Only z changes, because x and y are copied from the current position. Entry 0 is
            // moved to z -1000 and entry 1 to z 0, and Text1_5_P3_3A writes the opposite pair of z
            // values. targetObj needs at least two entries for these lines.
            targetObj[0].transform.position = new Vector3(targetObj[0].transform.position.x,targetObj[0].transform.position.y, -1000);
            targetObj[1].transform.position = new Vector3(targetObj[1].transform.position.x,targetObj[1].transform.position.y, 0);
        
    }
    /// <summary>
    /// Enables portrait 10 and bangImage 6 but does not touch targetObj, so the z values set by the
    /// previous stage method stay as they were.
    /// </summary>
    void Text1_5_P3_2A()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "But I didn't do anything at all!!!!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "所以说我什么都没做啊啊啊！！！！";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "だから、私は何もしなかったと言う!!!!";
            }
                // Same reset steps as the other methods. The deeper indentation has no effect on
                // behaviour.
                CancelImage();
                nellImage[10].SetActive(true);
                bangImage[6].SetActive(true);
                text.text = "";
                typeCount = 0;
                readButton.SetActive(false);
                isType = true;
        
    }
    /// <summary>
    /// Enables portrait 14 and bangImage 5. It then writes the reverse of Text1_5_P3_1A's z values
    /// to the two targetObj entries.
    /// </summary>
    void Text1_5_P3_3A()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "But now that we're here... I can use this good thing!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "不过既然到了这里……我就能使用这个好东西了！";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "しかし、今ここに着いたので... 私はこの良いものを使用することができます!";
            }
            CancelImage();
            nellImage[14].SetActive(true);
            bangImage[5].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
            // Entry 0 returns to z 0 and entry 1 goes to z -1000, with x and y kept unchanged.
            // After Text1_5_P3_1A followed by this method, entry 0 ends at z 0 and entry 1 at z
            // -1000.
            targetObj[0].transform.position = new Vector3(targetObj[0].transform.position.x,targetObj[0].transform.position.y, 0);
            targetObj[1].transform.position = new Vector3(targetObj[1].transform.position.x,targetObj[1].transform.position.y, -1000);
        
    }
    /// <summary>
    /// Enables portrait 7 and bangImage 6 and leaves targetObj as the previous call left it.
    /// </summary>
    void Text1_5_P3_4A()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "What kind of shield is that, it looks tricky... We've got to find a way to get rid of that...";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "那是什么防护罩嘛，看起来很棘手的样子……得想办法处理掉那个……";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "どんなシールドだ トリッキーに見える... それを取り除く方法を見つける必要があります...";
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
    /// Uses the same targetObj z pattern as Text1_5_P3_1A, with bangImage index 5 instead of 3 and
    /// portrait index 14.
    /// </summary>
    void Text1_5_P2_1A()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "Huhuh...\nIt seems that you have found my secret weapon factory, now I can't let you go back in one piece!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "哼哼——\n没想到你还发现了我的秘密军火库，看来我没法放你回去了！";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "うーん、 - あなたはまだ私の秘密の武器を発見したとは思わなかった、私はあなたを戻す方法がないように見えた!";
            }
            CancelImage();
            nellImage[14].SetActive(true);
            bangImage[5].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
            // Entry 0 goes to z -1000 and entry 1 to z 0, with x and y kept unchanged. No method
            // in this group writes the reverse values after this pair.
            targetObj[0].transform.position = new Vector3(targetObj[0].transform.position.x,targetObj[0].transform.position.y, -1000);
            targetObj[1].transform.position = new Vector3(targetObj[1].transform.position.x,targetObj[1].transform.position.y, 0);
        
    }
    /// <summary>
    /// Enables portrait 8 and bangImage 6. Like the other second lines in these exchanges, it does
    /// not move targetObj.
    /// </summary>
    void Text1_5_P2_2A()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "But I didn't do any thing.";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "可我什么都没做诶。";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "しかし、私は何もしませんでした。";
            }
            CancelImage();
            nellImage[8].SetActive(true);
            bangImage[6].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 60. The ShopGuest methods use indices 60 to 62, so nellImage needs at
    /// least 63 entries for them to run.
    /// </summary>
    void ShopGuest_1_1()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "A newcomer? And a fox, no less! It's a pleasure to welcome you! You must have come a long way, but your journey isn't quite over yet, is it? It would be a real shame to see you go...";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "新来的？还是只狐狸！很高兴能欢迎你！你一定走了很远的路吧，不过旅程还没有完全结束，对吗？要是看着你离开，那可真是太可惜了……";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
            }
            CancelImage();
            nellImage[60].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 61. The Language 0 and Language 1 branches assign the same string
    /// here, so both settings produce identical text.
    /// </summary>
    void ShopGuest_1_2()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "真是……好惊险啊。\n啊！啊哈哈，我刚刚是在回忆这几天的行程。你好，我是无事生，一位冒险家。";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "真是……好惊险啊。\n啊！啊哈哈，我刚刚是在回忆这几天的行程。你好，我是无事生，一位冒险家。";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
            }
            CancelImage();
            nellImage[61].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 62, also used by the two ShopGuest_1_3_ methods that follow. As in
    /// ShopGuest_1_2, branches 0 and 1 hold the same string.
    /// </summary>
    void ShopGuest_1_3()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "你好我叫立秋，曾经的某大学高材生。\n不过这世道真的是让人不满，所以我就拿出自己的亿点小发明逃出来了。";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "你好我叫立秋，曾经的某大学高材生。\n不过这世道真的是让人不满，所以我就拿出自己的亿点小发明逃出来了。";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
            }
            CancelImage();
            nellImage[62].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 62. The text breaks once with \n, and branches 0 and 1 assign
    /// identical strings.
    /// </summary>
    void ShopGuest_1_3_1()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "什么？你问我为什么会在这里，额。。。\n路上出了亿点点小问题结果就掉到这里了。";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "什么？你问我为什么会在这里，额。。。\n路上出了亿点点小问题结果就掉到这里了。";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
            }
            CancelImage();
            nellImage[62].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 62. Each string is a single line, and branches 0 and 1 match.
    /// </summary>
    void ShopGuest_1_3_2()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "不过这里还不错，干活累了就来这边喝点小酒，要是有点伏特加就更不错了呢。";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "不过这里还不错，干活累了就来这边喝点小酒，要是有点伏特加就更不错了呢。";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
            }
            CancelImage();
            nellImage[62].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
    /// <summary>
    /// Enables portrait index 1, the same as Text1_1_5. The English string ends with a trailing
    /// space that is kept in readInformation.
    /// </summary>
    void CityStory1_1_1()
        {
            //Talk:
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                readInformation = "There's certainly no way I can use the elevator to leave now, but luckily there is no security guard over here... ";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "电梯现在肯定没办法坐了，好在这里还没有保安在守着……";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
            }
            CancelImage();
            nellImage[1].SetActive(true);
            text.text = "";
            typeCount = 0;
            readButton.SetActive(false);
            isType = true;
        
    }
}
