/*
 * Supplies one line of city-chapter dialogue per method. Each method picks English, Chinese or
 * Japanese text from the saved "Language" preference (0, 1 or 2) and stores it in readInformation.
 * It then calls CancelImage, switches on one nellImage portrait, and resets text, typeCount,
 * readButton and isType so the new line starts from an empty box. Every method writes the same
 * shared fields, so each call replaces what the previous one left. Only some methods set
 * typeSpeed, so the speed carries over from one call to the next; two methods also drive a scene
 * animation through targetObj[0].
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    /// <summary>
    /// Loads the stairs line with portrait 2. It never assigns typeSpeed, so the line types at
    /// whatever speed the last method to write that field chose.
    /// </summary>
    void CityStory1_1_2()
    {
        // GetInt returns 0 when the "Language" key has never been saved, so a fresh install takes
        // this English branch. The three checks are separate ifs and at most one matches; a value
        // outside 0 to 2 matches none and leaves readInformation holding the previous line's text.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hopefully I can slip away through the stairs. ";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "希望在他们反应过来之前，我就能从楼梯这里溜走吧。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        // CancelImage runs before any portrait is switched on, so whatever it turns off cannot
        // hide the portrait enabled on the next line.
        CancelImage();

        // The index chooses the speaker portrait and must lie inside nellImage. An out-of-range
        // index throws here, before the typing state below is reset.
        nellImage[2].active = true;

        // These four writes close every method in this file: they clear the shown text, put
        // typeCount back to 0, hide readButton and set isType, so no state from the previous line
        // survives into this one.
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Same steps as CityStory1_1_2, again with portrait 2. Each \n in the strings forces a line
    /// break inside the text box rather than leaving it to wrapping.
    /// </summary>
    void CityStory1_1_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I didn't expect things to get so complicated... \nLet's get out of here for now... ";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没想到事情会闹这么大……\n先走一步是一步吧。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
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

    /// <summary>
    /// Uses portrait 5 and leaves typeSpeed unchanged. The \n splits the complaint from the plan in
    /// both the English and Chinese strings.
    /// </summary>
    void CityStory1_2_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What swine blocked off the emergency exit, that's dangerous!\nIn this case I can only take a detour through other departments, hope that won't be discovered... ";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是哪个猪头把安全通道给堵死了啊，这样很危险的啊！\n这下子只能从别的部门绕道走了，希望不会被他们发现……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[5].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Uses portrait 1 and leaves typeSpeed alone, so its speed depends on the method called before
    /// it.
    /// </summary>
    void CityStory1_3_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Eh? What’s wrong with you? ";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶？\n你这是咋了？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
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

    /// <summary>
    /// Opens a run where speed alternates by speaker. This method, CityStory1_3_4 and
    /// CityStory1_3_6 set speed 1 with portrait 21, while CityStory1_3_3 and CityStory1_3_5 set
    /// speed 3 with portraits 1 and 5. The alternation holds only because every method in the run
    /// writes typeSpeed itself.
    /// </summary>
    void CityStory1_3_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "In order to get promoted, in order to get a raise, in order to rise to the top...\nI worked overtime day after day, all just for an opportunity like right now...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "为了升职，为了加薪，为了走上职场巅峰……\n我连续加班坚持到现在就是为了这么一个机会……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        // The value persists after the method returns. A later method that does not assign
        // typeSpeed, such as CityStory1_3x_1, keeps whatever speed was last written.
        typeSpeed = 1;

        CancelImage();

        nellImage[21].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Switches back to speed 3 and portrait 1. That undoes the speed 1 set by CityStory1_3_2 when
    /// the two run in sequence.
    /// </summary>
    void CityStory1_3_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "This guy is delirious, I'd better just slip away ... ";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这家伙都意识模糊了，我还是赶紧溜吧……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        // Written before the reset steps, like every typeSpeed assignment here; nothing between
        // this line and the end of the method reads it.
        typeSpeed = 3;

        CancelImage();

        nellImage[1].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Speed 1 with portrait 21, matching CityStory1_3_2, so this speaker keeps the same pace
    /// across its lines.
    /// </summary>
    void CityStory1_3_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The runs of spaces before each \n are part of the string. They add to its length
            // like any visible character even though they show nothing.
            readInformation = "Is...is it you?           \nIt’s really you?             \nMy chance is here, hahahahaha... ";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是……是你？        \n真的是你？           \n我的机会来了啊，哈哈哈哈哈……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        typeSpeed = 1;

        CancelImage();

        nellImage[21].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Speed 3 with portrait 5, the same portrait CityStory1_2_1 uses.
    /// </summary>
    void CityStory1_3_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hey, what are you giggling at, man, you finally gone crazy or something?\nAnd what chance are you talking about ? ";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你这家伙在傻笑什么啊，终于疯了吗？\n什么机会啊？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        typeSpeed = 3;

        CancelImage();

        nellImage[5].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Speed 1 with portrait 21, ending the alternating run.
    /// </summary>
    void CityStory1_3_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string carries a much longer run of spaces before its \n than the
            // Chinese string on the next branch, so the two languages differ in length by more
            // than their wording.
            readInformation = "Mr.Kusaka said...                                    \nIf I can catch a fugitive naked fox, the next department manager will be me!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "日下少爷说了……                     \n谁要是能抓到一只正在裸奔的狐狸，谁就能当下一任的部门经理！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        typeSpeed = 1;

        CancelImage();

        nellImage[21].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Starts the 3x group: portrait 6 here and in the next two methods, portrait 18 in the fourth.
    /// None of the four sets typeSpeed, so all of them inherit the last value written before the
    /// group runs.
    /// </summary>
    void CityStory1_3x_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That hurts! !\nDAMN IT!!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好痛！！\n可恶啊啊啊！！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[6].active = true;


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 6 again, with the \n placing the question on its own line.
    /// </summary>
    void CityStory1_3x_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "This Kusaka...\nHe seriously incited the company's employees to catch me!?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这个日下……\n他竟然煽动公司的员工来抓我！！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[6].active = true;


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 6, single sentence with no \n, so any break in the box comes from wrapping alone.
    /// </summary>
    void CityStory1_3x_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "We are usually locked here to work overtime, and the food sent to us is also cheap!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "平常让我们无缘无故加班不说，发给我们的食物也都是廉价货。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[6].active = true;


        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Ends the 3x group with portrait 18 instead of 6. The English text places its \n mid-speech,
    /// while the Chinese text breaks at a different point of the same sentence.
    /// </summary>
    void CityStory1_3x_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I guess you guys just can't get enough of it, Huh? Then today, before I leave, I will let you taste it again.\nHOW! Does this rock - hard bread taste!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你们平时没吃够是吧，那今天我走之前就再让你们尝尝\n这能硌掉牙的面包是什么味道！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[18].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Narration in parentheses with portrait 20. All three City3T methods use portrait 20 and
    /// leave typeSpeed untouched.
    /// </summary>
    void City3T_1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "(The prologue is still in progress, the current part is only a demo level aim to show the game idea.\nNell adventure's game mechanics will be different for each chapter, so please stay tuned.)";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "(目前序章部分还在制作中，目前的部分仅为演示关卡概况，Nell大冒险的游戏机制每一章都会不同，大家敬请期待。)";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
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

    /// <summary>
    /// Portrait 20 again; the short text still goes through the full reset.
    /// </summary>
    void City3T_1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "(And please don't worry,The demo is not over yet XD)";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "（以及请放心，测试版本的游戏内容还没有结束XD）";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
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

    /// <summary>
    /// Last of the three City3T lines, again portrait 20 and no speed change.
    /// </summary>
    void City3T_1_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "After some twists and turns, Nell finally escaped from the company and arrived an uninhabited island on the south sea ...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "在经历一番周折后，Nell终于逃离了公司，并乘着一艘小船到达了南方的一个小岛上……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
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

    /// <summary>
    /// Begins a run of twenty City2_1 lines, none of which writes typeSpeed. Portraits go 1, 14,
    /// 20, 3, then two speakers alternate between 21 and 22 from City2_1_5 on, and City2_1_20
    /// switches to 13.
    /// </summary>
    void City2_1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hmm? Are those two… security guards?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嗯？那俩……是公司的保安？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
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

    /// <summary>
    /// Portrait 14, used nowhere else in this file.
    /// </summary>
    void City2_1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "They are even carrying stun batons... \nI mean I did break those glass windows in my office...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "还带着电棍呢……说起来我确实是打碎了办公室的玻璃……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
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
    /// Portrait 20, the same index the City3T narration uses.
    /// </summary>
    void City2_1_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But do they really need to get here this fast?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "但是至于这么快就找上来吗？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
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

    /// <summary>
    /// Portrait 3, shared with City1_1_1.
    /// </summary>
    void City2_1_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'd better be careful and avoid them.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我还是小心点，躲着他们点吧。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[3].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// First line of the portrait-21 speaker in this run.
    /// </summary>
    void City2_1_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "…\u00A0I\u00A0think\u00A0this\u00A0is\u00A0the\u00A0right\u00A0floor,\u00A0but where did that fox go?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……应该是这层啊，怎么没见着那狐狸呢？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[21].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 11. Even this two-character line clears the box and resets typeCount to 0 like the
    /// longer ones.
    /// </summary>
    void City2_1_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "!?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "！？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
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

    /// <summary>
    /// Portrait 22, the second speaker of the exchange.
    /// </summary>
    void City2_1_7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Yaawn – So what did she do that drive us to catch her anyway?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哈啊——所以那家伙是干了啥啊，要我们来抓她。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[22].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 21 answers the previous portrait-22 line.
    /// </summary>
    void City2_1_8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hey, get yourself together! Bro!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你给我清醒点！老弟！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[21].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 21 again. The long English sentence has no \n, so where it breaks depends only on
    /// the box width.
    /// </summary>
    void City2_1_9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I can usually look the other way when you sleep on the job time and just keep watching in your stead, but don't you dare mess up at a time like this!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你平时上班睡觉我帮你看着倒也就算了，现在这个节骨眼上你可别掉链子！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[21].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 22. The English splits at \n, while the Chinese keeps both questions on one line.
    /// </summary>
    void City2_1_10()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Okay okay I get it already, big bro. \nSo WHY again, do we have to catch that fox running around naked?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好啦老哥我知道啦，所以呢？我们为啥要抓那个裸奔的狐狸啊？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[22].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 21.
    /// </summary>
    void City2_1_11()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That mad lady broke the window and the glass shards shooting down hit Mr. Kusaka.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那家伙打碎了办公室的玻璃，玻璃掉下去砸着日下少爷啦！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[21].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 22 with a one-word line.
    /// </summary>
    void City2_1_12()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Huh?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[22].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 22 for a second line in a row, so the same portrait is simply re-enabled after
    /// CancelImage.
    /// </summary>
    void City2_1_13()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ahahahahahahahaha, nice shot! Nice shot indeed!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊哈哈哈哈哈哈哈哈，砸得好！砸得好啊！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[22].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Third consecutive portrait-22 line.
    /// </summary>
    void City2_1_14()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I never liked that moron anyway!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我早看那个二百五不顺眼啦！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[22].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 21; the text starts with an ellipsis.
    /// </summary>
    void City2_1_15()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...If we can catch that fox, Mr. Kusaka is gonna give us a promotion and a raise.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……我们要是能抓着那狐狸，日下少爷就给我们升职加薪。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[21].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 22.
    /// </summary>
    void City2_1_16()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "No wonder! I had always said that Mr. Kusaka is a good lad!";
        }
        
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我就说嘛，日下少爷这人一向不错！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[22].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 21.
    /// </summary>
    void City2_1_17()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...You come to your senses quick, don't you.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……你这小子清醒得倒是挺快。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[21].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 21 again.
    /// </summary>
    void City2_1_18()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Come on, let's look around in here! ";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "走，我们往里面看看去！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[21].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Portrait 22.
    /// </summary>
    void City2_1_19()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Yes! Big bro!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好嘞大哥！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[22].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Closes the City2_1 run with portrait 13. Both language strings are only ellipsis characters,
    /// six periods in English and one double-width mark in Chinese.
    /// </summary>
    void City2_1_20()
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
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[13].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }


    /// <summary>
    /// Begins the City1_1 run. Unlike the City2_1 run, most of these lines set typeSpeed; City1_1_1
    /// and City1_1_6 do not, so they take the speed left by whatever ran before them.
    /// </summary>
    void City1_1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Mr.Kusaka~";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "日下少爷~";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        CancelImage();

        nellImage[3].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Speed 1 with portrait 11. If City1_1_1 ran just before, this is the first speed change in
    /// the run.
    /// </summary>
    void City1_1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hmmmmm?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嗯——？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        typeSpeed = 1;

        CancelImage();

        nellImage[11].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Speed 3 with portrait 1.
    /// </summary>
    void City1_1_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "How did the game crossover plan you mentioned earlier with Mr. Ma turn out?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你之前和马先生在谈的那个IP联动，结果如何呀？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        typeSpeed = 3;

        CancelImage();

        nellImage[1].active = true;

        // readButton is hidden before the text is cleared here, and again in the usual place
        // further down.
        readButton.active = false;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Speed 1 with portrait 12, the same pairing as City1_1_5 and City1_1_8.
    /// </summary>
    void City1_1_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // As in CityStory1_3_4, the spaces before \n count toward the string length without
            // showing anything.
            readInformation = "Ah,               \nA-actually that is going pretty well!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊~               \n其，其实进展的不错！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        typeSpeed = 1;

        CancelImage();

        nellImage[12].active = true;

        readButton.active = false;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Speed 1 with portrait 12. The English text spells its pauses as spaced periods, making it
    /// much longer than the Chinese version, which uses plain punctuation.
    /// </summary>
    void City1_1_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "You see,his game . . . is actually a cheap knock-off of my . . . famous IP Vampire Girls Adventure,so . . . he expects that this crossover with the original game . . . should be able to make some haters shut up .";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是这样的，因为他的游戏不过是一个对我公司旗下著名IP《吸血鬼女孩大冒险》的廉价抄袭，所以他希望这次和“原著”的联动可以让一些黑粉闭嘴。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        typeSpeed = 1;

        CancelImage();

        nellImage[12].active = true;

        readButton.active = false;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Writes no typeSpeed. If it runs right after City1_1_5, which set 1, this line also types at
    /// speed 1.
    /// </summary>
    void City1_1_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "His haters,of course.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "当，当然，是他那边的黑粉。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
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

    /// <summary>
    /// Speed 3 with portrait 1, and it also changes the scene animation.
    /// </summary>
    void City1_1_7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But a crossover with some copycat would surely damage your company's reputation.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "但是，和抄袭者联动难道不会影响你们的声誉吗？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        typeSpeed = 3;

        CancelImage();

        nellImage[1].active = true;
        // Looks up CitySceneAnimation1 on targetObj[0] and passes it the state name "Idle2". If
        // targetObj is empty or that component is missing, the lookup or call throws, and the text
        // reset below never runs.
        targetObj[0].GetComponent<CitySceneAnimation1>().AnneAnimator("Idle2");

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Speed 1 with portrait 12, written with no blank lines between steps but doing the same work
    /// as the others.
    /// </summary>
    void City1_1_8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "And being a hooker would surely damage your reputation.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那么你干你这行，就不会影响你~的声誉嘛？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        typeSpeed = 1;
        CancelImage();
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Speed 3 with portrait 2, and one more animation change.
    /// </summary>
    void City1_1_9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string begins with a space and spaces out its periods, unlike the plain
            // periods in the Chinese branch.
            readInformation = " . . . . . .";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "......";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        typeSpeed = 3;

        CancelImage();

        nellImage[2].active = true;
        // Same lookup as in City1_1_7 but with the state name "Surprised". These two methods are
        // the only ones in this file that touch targetObj.
        targetObj[0].GetComponent<CitySceneAnimation1>().AnneAnimator("Surprised");

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
}
