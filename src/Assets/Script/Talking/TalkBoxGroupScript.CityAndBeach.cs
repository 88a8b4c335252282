/*
 * Holds the scripted lines for the City1_1 and Sand1_1 scenes. Each method picks its text for the
 * saved Language preference, may set typeSpeed, shows one portrait from nellImage and may drive a
 * character animator. It then resets the shared typing state so FixedUpdate types the new line
 * from its first character. The reset clears text and zeroes typeCount before raising isType, and
 * it hides readButton until typing ends and ReadButtonCheck decides whether the button returns.
 * typeSpeed is shared state, so a method that leaves it alone types at whatever speed the last
 * line set.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    #region City1_1
    /// <summary>
    /// Sets up one line of dialogue. The three Language checks are separate ifs, so a Language
    /// value outside 0 to 2 matches none of them, and readInformation keeps the previous line's
    /// text, which is then typed again.
    /// </summary>
    void City1_1_10()
    {      
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "A-after all, nobody got a problem with money,am I right?";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "毕，毕竟没人和钱——过不去，对吧？";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        // typeSpeed scales how fast the timer in FixedUpdate runs down. At 1.0 with a 0.02 s fixed
        // step the timer goes 0.05, 0.03, 0.01, -0.01, so one character is added every third step,
        // about 0.06 s each.
        typeSpeed = 1.0f;

        CancelImage();
        nellImage[12].active = true;
        // Clearing the text and zeroing typeCount lets FixedUpdate type from readInformation[0]
        // into an empty box. Without the reset, typeCount would keep the previous line's length: a
        // shorter new line would never reach typeCount == readInformation.Length and would never
        // finish, and a longer one would resume partway through.
        text.text = "";
        typeCount = 0;
        // The button stays hidden while typing. FixedUpdate shows it again only when the whole
        // line is out and ReadButtonCheck returns true for the current readNumber.
        readButton.active = false;
        isType = true;
    }

    void City1_1_11()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But don't worry my sweetheart,c-cause you got me now!";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "但是不要担心，因为你现在有我，我啦~";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 1.0f;

        CancelImage();
        nellImage[12].active = true;
        // targetObj[0] must carry a CitySceneAnimation1 component here. GetComponent returns null
        // otherwise, and the call throws before the text, typeCount and isType resets below run.
        targetObj[0].GetComponent<CitySceneAnimation1>().AnneAnimator("Idle2");
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Same shape as City1_1_10 apart from the text. It sets typeSpeed 1.0 itself, so it types at
    /// that speed even when a 3.0 line ran just before.
    /// </summary>
    void City1_1_12()
    { 
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'll make you my princess, my q-queen,my goddess!";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我会让你，成为我的公主，我的皇后，我的女，女神！";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 1.0f;

        CancelImage();
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_13()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "(I think you mean \"I will buy your youth and beauty\".)";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "（我想他的意思是“我会买下你的青春和美貌”。）";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        // At typeSpeed 3.0 each 0.02 s step drains 0.06 against the 0.05 reset, so the timer is at
        // or below zero on every step. One character goes out each fixed step, or two in Language
        // 0.
        typeSpeed = 3.0f;

        CancelImage();
        nellImage[2].active = true;
        // Puts the first animator into the Surprised state together with face 2. Later lines such
        // as City1_1_14 switch it back with Idle2.
        targetObj[0].GetComponent<CitySceneAnimation1>().AnneAnimator("Surprised");
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_14()
    {
        if(PlayerPrefs.GetInt("Language") == 0)
        {
        // The run of about sixteen spaces before \n is typed one character per tick like any
        // letter, and shows as a pause before the second sentence. At typeSpeed 1.0 and a 0.02 s
        // step that is about 48 steps, roughly 0.96 s, or half that in Language 0, where two
        // characters go out per tick.
        readInformation = "Make a wish! Today I'll buy anything for you, with the money I just blackmai . . .                \nI mean, I just earned from Mr.Ma. ";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "来，你想要什么，今天我都能买给你。就用我刚刚敲……               \n我是说，坑来的钱，不是，赚！赚~来的钱！";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 1.0f;

        CancelImage();
        nellImage[12].active = true;
        targetObj[0].GetComponent<CitySceneAnimation1>().AnneAnimator("Idle2");
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Sets no typeSpeed, so this line types at the speed left by whichever line ran before it.
    /// After City1_1_14 that is 1.0.
    /// </summary>
    void City1_1_15()
    {
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "H-how about I buy you another gold earrings?           \nIt will be a perfect match with the one I bought for you before!";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我再给你买一个金，金耳坠如何？          \n诶，正好和我上次给你买的那个凑一对！";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_16()
    {   
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            // The ten spaces before \n give a short pause. At typeSpeed 3.0 each space takes one
            // 0.02 s step, about 0.2 s in all, and about 0.1 s in Language 0, where two spaces go
            // per step.
            readInformation = "Ahahahaha, there is no need for that . . .          \n(This one alone is already heavy enough for my neck . . .)";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊哈哈哈，不用不用……          \n（现在这一个我脖子就已经快受不住了……）";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 3.0f;

        CancelImage();
        nellImage[2].active = true;
        targetObj[0].GetComponent<CitySceneAnimation1>().AnneAnimator("Surprised");
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_17()
    {
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            // The full-width question mark is one char like any other, so it costs one typing
            // tick.
            readInformation = "N-no？               \nThen please tell me that you are not some old-fashioned guy who wants the moon, right?";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不要？               \n那，那你总没有老土到想要月亮吧？";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 1.0f;

        CancelImage();
        nellImage[12].active = true;
        targetObj[0].GetComponent<CitySceneAnimation1>().AnneAnimator("Idle2");
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Sets no typeSpeed. ReadButton also dispatches City1-1-18 directly, so when this is the first
    /// line of a run it types at whatever speed the talk box last used, not necessarily the 1.0
    /// from City1_1_17.
    /// </summary>
    void City1_1_18()
    {

        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Although it is not impossible . . .           \nbut recently that thing has just been secretly carved up . . .";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "虽然也不是不可能……          \n但最近那玩意刚被秘密地瓜分干净了……";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[11].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_19()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "(The moon?!)";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "（月亮嘛？！）";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        // "(The moon?!)" is 12 chars. At typeSpeed 3.0 that is 12 steps, about 0.24 s, or 6 steps
        // in Language 0.
        typeSpeed = 3.0f;

        CancelImage();
        nellImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_20()
    {  
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Say . . .          \nIt seems that there are still people working overtime in my company . . .";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "说起来……         \n似乎我公司里还有人在加班啊……？";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 1.0f;

        CancelImage();
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Sets no typeSpeed. City1-1-21 is one of ReadButton's keys, so the speed depends on which
    /// line ran last; after City1_1_20 it is 1.0.
    /// </summary>
    void City1_1_21()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "These damn lazy bastards!Slacking off during the daytime, can't get the job done, and I have to pay the electricity bill for them to work overtime!";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这些该死的懒鬼！白天白天摸鱼，到了下班时间东西做不完了，晚上加班还得我给他们交电费！";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Also sets no typeSpeed, so it keeps the speed City1_1_21 used.
    /// </summary>
    void City1_1_22()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
             readInformation = "Wait . . .           \nI can make them pay the bill!";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶……？          \n按，按这个道理，我可以让他们去交电费啊？";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_23()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What!?";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哈！？";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        // "What!?" is six chars, which is three steps at 3.0 in Language 0 and six in the others.
        typeSpeed = 3.0f;

        CancelImage();
        nellImage[5].active = true;
        targetObj[0].GetComponent<CitySceneAnimation1>().AnneAnimator("Surprised");
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_24()
    {
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That's right!           \nI'll make them pay the electricity bill for me!";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "对！          \n我要让他们替我交电费！";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 1.0f;

        CancelImage();
        nellImage[14].active = true;
        // Drives the second animator through the same CitySceneAnimation1 component on
        // targetObj[0]. AnneAnimator and KusakaAnimator are both called on that one component.
        targetObj[0].GetComponent<CitySceneAnimation1>().KusakaAnimator("HeadDown");
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_25()
    {  
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Mr.Kusaka, you are drunk . . .";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "日下少爷，您醉了……";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 3.0f;

        CancelImage();
        nellImage[2].active = true;
        // Sets the first animator back to Idle, alongside face 2.
        targetObj[0].GetComponent<CitySceneAnimation1>().AnneAnimator("Idle");
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_26()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            // The run of about twenty spaces before \n gives the longest pause in this stretch. At
            // typeSpeed 1.0 that is 20 ticks of three 0.02 s steps, about 1.2 s, or 0.6 s in
            // Language 0.
            readInformation = "I'm not drunk.                    \nHmm,where is . . . my . . . phone?";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我没~醉。           \n诶……我手机呢？";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 1.0f;

        CancelImage();
        nellImage[13].active = true;
        targetObj[0].GetComponent<CitySceneAnimation1>().KusakaAnimator("Smoking");
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Sets no typeSpeed, so it keeps the 1.0 from City1_1_26 when played in order. The full-width
    /// comma in the English text is one char and one tick.
    /// </summary>
    void City1_1_27()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Bah，it got a voice assistant anyway.                    \nHey, voice assistant, send a message to the work group for me!";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "算了，反正现在有语音助手了。          \n语音助手，帮我发一条消息在工作群里！";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[13].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_28()
    {   
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "OK.";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好的。";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        // "OK." is three chars. At 3.0 in Language 0 it is out in two steps: "O" and "K" on the
        // first, the period alone on the second.
        typeSpeed = 3.0f;

        CancelImage();
        nellImage[20].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_29()
    {
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "You guys who work overtime at night should pay the extra electricity bill!";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "经常加班的几个人把公司晚上电费出一下！";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 1.0f;

        CancelImage();
        nellImage[13].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_30()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            // The row of dots, the newline and the long space run are typed like letters. At 3.0
            // they make a steady trail followed by a pause before the last word appears.
            readInformation = "......................................\n                           \nMassage sent.";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "......................................\n                           \n已发送。";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 3.0f;

        CancelImage();
        nellImage[20].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }   

    /// <summary>
    /// Sets no typeSpeed. After City1_1_30 it types at 3.0, one character per 0.02 s step.
    /// </summary>
    void City1_1_31()
    {  
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Mr.Kusaka, let me drive you back home . . .";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "日下少爷，我开车送您回去吧……";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[2].active = true;
        targetObj[0].GetComponent<CitySceneAnimation1>().AnneAnimator("Idle2");
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_32()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'm not drunk . . .           \nthe night has just begun, you know?";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我没~醉……          \n咱俩的夜生活才刚刚开始呢……";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 1.0f;

        CancelImage();
        nellImage[13].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// ReadButton dispatches City1-1-33 directly, and this line sets its own speed, so it types at
    /// 3.0 however it is reached.
    /// </summary>
    void City1_1_33()
    {
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Mr.Kusaka, are you smoking a cigar through your nose?";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "日下少爷，您是在用鼻子抽雪茄嘛？";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 3.0f;

        CancelImage();
        nellImage[2].active = true;
        targetObj[0].GetComponent<CitySceneAnimation1>().AnneAnimator("Surprised");
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// "Ah." is three chars; at 1.0 it takes about nine steps, or six in Language 0.
    /// </summary>
    void City1_1_34()
    {  
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ah.";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊。";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 1.0f;

        CancelImage();
        nellImage[13].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Another key ReadButton starts directly. It sets 3.0 so the speed does not depend on the
    /// previous line.
    /// </summary>
    void City1_1_35()
    {
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "(This guy can't even walk straight, I must drive him home before he does anything stupid again.)";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "（这家伙真是醉的不轻，得赶紧把他送回家，省的他再惹事。）";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 3.0f;

        CancelImage();
        nellImage[2].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// When readNumber is City1-1-36, ReadButtonCheck returns false and InterruptTheConversation
    /// also lists that key. When this line finishes, the button stays hidden and
    /// ReadButtonCheck(readNumber) is called at once instead of waiting for a press.
    /// </summary>
    void City1_1_36()
    {  
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "See? Let me-";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你看吧？让我";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 1.0f;

        CancelImage();
        nellImage[3].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Languages 0 and 1 give an empty string, so on the first fixed step typeCount 0 already
    /// equals Length 0 and typing ends with nothing shown. Only the portrait and typeSpeed 2.0 take
    /// effect, and with readNumber City1-1-37 ReadButtonCheck keeps the button hidden.
    /// </summary>
    void City1_1_37()
    {  
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 2.0f;
        
        CancelImage();
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// "Kyaaaaa!" is eight chars: eight steps at 3.0, four in Language 0.
    /// </summary>
    void City1_1_38()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Kyaaaaa!";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "呀啊啊！";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 3.0f;

        CancelImage();
        nellImage[4].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_39()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'm . . .           \nnot drunk.";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "老子……          \n没醉。";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 3.0f;

        CancelImage();
        nellImage[15].active = true;
        // Sets both animators in one line: the first to Surprised and the second back to Idle.
        targetObj[0].GetComponent<CitySceneAnimation1>().AnneAnimator("Surprised");
        targetObj[0].GetComponent<CitySceneAnimation1>().KusakaAnimator("Idle");
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void City1_1_40()
    {  
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Eh heh heh heh heh heh, my little sweetheart . . .          \nas what I had just said, the night has just begun . . .";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶嘿嘿嘿嘿嘿，我的小甜心~          \n你觉得今天晚上就这么结束了？";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        // At typeSpeed 0.5 each 0.02 s step drains only 0.01, so the 0.05 timer lasts about five
        // steps. That is roughly 0.1 s per character, twice as slow as the 1.0 lines.
        typeSpeed = 0.5f;

        CancelImage();
        nellImage[15].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Sets no typeSpeed. After City1_1_40 it keeps 0.5, so its long space run gives a pause of
    /// about two seconds. Its key City1-1-41 is one that ReadButtonCheck answers false for, so no
    /// button appears when it ends.
    /// </summary>
    void City1_1_41()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Come on,                     \nlet's head to the hotel for a-";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "来吧~                    \n让我们去宾馆里好好亲热亲热~";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[15].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// ReadButton stores City1-1-42 before calling this. In Languages 0 and 1 the empty text
    /// finishes on the first fixed step, and because ReadButtonCheck returns false for that key,
    /// the box shows only face 16 with no text and no button.
    /// </summary>
    void City1_1_42()
    {
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 3.0f;

        CancelImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    #endregion
    #region Sand1_1
    /// <summary>
    /// None of the Sand lines set typeSpeed, so they all type at the last speed any line set.
    /// ReadButton reaches them after TextHaveImage, so they write into textGroup[0].
    /// </summary>
    void Sand1_1_1()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'm finally here! The uninhabited southern island!";    
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "终于到了！南半球的无人岛！";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Sand1_1_2()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Despite the awful nausea, it was all worth it!";   
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "虽然晕船很痛苦，但是这一切都是值得的！";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Declared ahead of Sand1_1_3. Placement in the class has no effect, since each line is
    /// reached by its method name.
    /// </summary>
    void Sand1_1_4()
    {   
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hooold it riiiight theeere! ";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "等——等——";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[19].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Sand1_1_3()
    {  
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So, here it begins! Nell's life on the uninhabited island, far away from all the hustle and bustle~~~";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那么诺尔远离喧嚣人世的无人岛生活就此开始啦～～～";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[4].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Sand1_1_5()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n here has no run of spaces before it, so the second sentence follows at the
            // normal pace.
            readInformation = "Eeeeh? A lion? \nIt said it's an uninhabited island online? ";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶诶？有狮子？\n可网上说这是座无人岛啊？";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Sand1_1_6()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            // One long line with a single \n and no space runs, so it types at an even pace at
            // whatever typeSpeed is current.
            readInformation = "And judging by how you are dressed... You are not a native or someone stranded ... \nDon't tell me someone actually lives here.";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且看你这幅打扮，也不像是原始部落的住民或者海难遇难者。\n难道这个岛上其实上有人住的嘛？";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[8].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Sand1_1_7()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Goddamn FoxFoxGo, can't trust a single word on it.";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "可恶的索狐搜索引擎，就没有一个信息是靠谱的！";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[2].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Sand1_1_8()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ehh...\nLet's start at the beginning if you don't mind, you are...?";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶……\n先不说那些，请问你是谁啊？";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[20].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Sand1_1_9()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'm Nell, Nell the fox!";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我是诺尔，是只狐狸哦！";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        nellImage[1].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Sand1_1_10()
    {    
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Yeah... I can see that ... \nbut what I was trying to ask is your identity and the reason why you are here.";
        }
        if(PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那个我倒是看得出来……\n我想问的是你的身份，以及你为什么来这个岛上啦。";
        }
        if(PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        CancelImage();
        // Index 21 is the highest nellImage index used in these lines, so the array needs at least
        // 22 entries.
        nellImage[21].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    #endregion
}
