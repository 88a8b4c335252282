/*
 * Each method loads one step of a scripted shop conversation and readies the talk box for it. The
 * step text comes from the integer Language preference. Every method follows the same sequence:
 * pick readInformation for the language, call CancelImage, switch on one element each of
 * nellImage, leoImage and soundOnlyImage, then set isFastRead, empty text.text, zero typeCount,
 * hide readButton and set isType to true. None of the methods takes arguments or returns a value,
 * so each call overwrites the shared fields left by the step before it. Two naming runs, C14 to
 * C34 and D1 to D19, differ mainly in which portrait indices they pick.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class TalkBoxGroupScript : MonoBehaviour
{
    /// <summary>
    /// Reads the Language preference up to three times. PlayerPrefs.GetInt returns 0 when the key
    /// has never been saved, so a fresh install takes the English branch. A stored value outside 0
    /// to 2 matches no branch, and readInformation then keeps whatever text the previous step left
    /// in it.
    /// </summary>
    void Shop_1_C14()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "I bet you definitely screwed up there! And to do that even just once, why would you put those things after every single stage!?";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "完全是搞砸了吧？？？\n而且有一次就算了，为什么每一关最后都放了那些东西啊？！";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        // CancelImage is called before the three activations, so anything it switches off is
        // switched off first. Moving it below them could turn off the portraits this step has just
        // chosen.
        CancelImage();
        // Selects nellImage[0], leoImage[6] and soundOnlyImage[0]. Each index must be below its
        // array's length. Otherwise the access throws, and the reset lines below never run.
        nellImage[0].active = true;
        leoImage[6].active = true;
        soundOnlyImage[0].active = true;

        // All five talk-box fields are set inside one synchronous call on Unity's main thread.
        // Per-frame code cannot run between these assignments, so their order among themselves
        // does not matter here.
        isFastRead = true;
        text.text = "";
        // typeCount is zeroed together with the emptied text.text, so both the shown text and the
        // counter hold their start values when the new readInformation arrives.
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Shows the alternation that runs through C14 to C26. Here soundOnlyImage[1] is paired with
    /// leoImage[0], while the neighbouring steps use soundOnlyImage[0] with a non-zero leoImage
    /// index.
    /// </summary>
    void Shop_1_C15()
    {
        // The \n escape puts a real newline character into readInformation. That is why the
        // English and Chinese strings each hold two lines here.
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Ah~ \nThose things can't kill people anyway. After all, those are specialized sonic weapons for terrain destruction, you know.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "啊~\n反正那些东西也弄不死人，毕竟是专门用来地形破坏的声波武器嘛。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[0].active = true;
        soundOnlyImage[1].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Uses the same three indices as C14 (nell 0, leo 6, sound-only 0). Going back to this look
    /// after C15 takes only CancelImage plus these three writes.
    /// </summary>
    void Shop_1_C16()
    {
        // The escaped \" marks become literal quote characters in the English text. The Chinese
        // text uses full-width quote characters instead, which need no escaping.
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "\"Those things can't kill people anyway.\" \nYou two really come to an agreement on some strange point!? Please for god's sake stop littering those prototypes!";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "“反正那些东西也弄不死人”\n你俩倒是在奇怪的地方达成一致了啊？！求求你不要再把那些原型机乱丢了！";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[6].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Uses the same portrait set as C15. The English text ends with a trailing space, which stays
    /// part of readInformation because nothing here trims it.
    /// </summary>
    void Shop_1_C17()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Hahaha, please don't be like that. I still have one left that hasn't been tested yet. ";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "别这样嘛哈哈哈，我还剩一个没测试效果呐。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";

        CancelImage();
        nellImage[0].active = true;
        leoImage[0].active = true;
        soundOnlyImage[1].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The language checks are separate ifs rather than else-if, so each call makes three
    /// PlayerPrefs reads even after a match. Only one branch can match, because the stored
    /// preference holds a single integer.
    /// </summary>
    void Shop_1_C18()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Don't test it with your own companion! ";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "不要拿你的同伴去测试啊！？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[6].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The first step in this run to use leoImage[10]. C21, C23 and C25 reuse that index, so
    /// leoImage must hold at least 11 elements by this point.
    /// </summary>
    void Shop_1_C19()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Wait? Is that what this is? \nBecause I don't let you use my companion to test your prototype, you borrow that fox's hands to achieve your goals?? ";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "哎？难道是这么回事吗？\n因为我不让你拿我的同伴去测试你的原型机，你就借那个狐狸之手去达成你的目的嘛？？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";

        CancelImage();
        nellImage[0].active = true;
        leoImage[10].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// For Language 2, readInformation gets a string identical to the one every other method in
    /// this file assigns. Only languages 0 and 1 change their text from step to step.
    /// </summary>
    void Shop_1_C20()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Hmm~~ You can just take it this way for now, but don't forget, at the time you guys promised me that after coming to this island, I could continue my research as I pleased.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "哼~~你就姑且这么理解吧，但是别忘了，当时你们可是向我保证，来岛上之后是可以自由自在的进行研究我才来的哦？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[0].active = true;
        soundOnlyImage[1].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The texts are ellipsis characters followed by spaces, and the spaces stay in
    /// readInformation. The English value is three dots plus four spaces, seven characters in all.
    /// The Chinese value is two ellipsis characters plus three spaces, five characters in all.
    /// </summary>
    void Shop_1_C21()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "...    ";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "……   ";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[10].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The English text holds one \n and the Chinese text holds two. The same step therefore spans
    /// two lines in English and three in Chinese.
    /// </summary>
    void Shop_1_C22()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Let me repeat my words again, I couldn't care less about whatever you guys are doing. You provide me with test materials and I provide you with technology, nothing other than that. \nIf you got some problem with me, I can leave whenever I want.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "我想重申一遍，对于你们在做的事情，我没有半点兴趣。\n你们提供给我试验材料，我提供技术给你们，仅此而已。\n如果你们有意见的话，我随时有更好的去处。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";

        CancelImage();
        nellImage[0].active = true;
        leoImage[0].active = true;
        soundOnlyImage[1].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Keeps the alternation going. From C19 the odd-numbered steps use leoImage[10] with
    /// soundOnlyImage[0], and the even-numbered steps use soundOnlyImage[1] with leoImage[0].
    /// </summary>
    void Shop_1_C23()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "...Fine, it seems that there is only one left for you to test anyway, right?";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "……行吧，反正你好像要测试的也就还剩一件了吧？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[10].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// soundOnlyImage[1] appears only once more after this step, in C26. From C27 to the end of the
    /// file, every method selects soundOnlyImage[0].
    /// </summary>
    void Shop_1_C24()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "You're not wrong ...Although after that, I may consider having a word with that fox very soon.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "没错……虽然在那之后，我可能就要考虑去会会那只狐狸了。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";

        CancelImage();
        nellImage[0].active = true;
        leoImage[0].active = true;
        soundOnlyImage[1].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Identical portrait indices to C19, C21 and C23, so only readInformation distinguishes these
    /// calls.
    /// </summary>
    void Shop_1_C25()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "...If that's all, then keep on doing what you were doing. ";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "……没有什么别的事的话，你先去忙吧。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";

        CancelImage();
        nellImage[0].active = true;
        leoImage[10].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The last method to switch on soundOnlyImage[1]. soundOnlyImage must have at least two
    /// elements for these methods to run without an index exception.
    /// </summary>
    void Shop_1_C26()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Hold on, don't forget to bring me more gold ores from the mine. ";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "等等，矿山里的金矿记得再给我运点过来。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[0].active = true;
        soundOnlyImage[1].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Introduces leoImage[12], which D12 uses again. The Chinese text carries an extra
    /// parenthesised part that the English lacks, so the two values differ in content and not only
    /// in language.
    /// </summary>
    void Shop_1_C27()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Okay, will have someone deliver it.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "好的，会让人送过去的。（挂断）";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";

        CancelImage();
        nellImage[0].active = true;
        leoImage[12].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The shortest step: the English text is four characters and the Chinese two. The full reset
    /// still runs, so text.text is emptied of the previous, longer line before this one is used.
    /// </summary>
    void Shop_1_C28()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Tsk.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "啧。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[13].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Keeps leoImage[13] from C28. The element ends up active after this call whatever CancelImage
    /// did to it, because it is switched on again afterwards.
    /// </summary>
    void Shop_1_C29()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "\"I can leave whenever I want.\", he actually thinks someone could leave this island as a traitor ... ";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "“我随时有更好的去处”，他还真的以为有人能够在叛变的情况下离开这座岛啊……";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";

        CancelImage();
        nellImage[0].active = true;
        leoImage[13].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// From here through C34, nellImage stays at 0, soundOnlyImage stays at 0, and leoImage moves
    /// only between indices 10 and 14.
    /// </summary>
    void Shop_1_C30()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Should we say that he is a guy with no moral bottom line, or should we say that he is an idealist driven by pure thirst for knowledge?";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "是该说他是个没啥底线的家伙，还是该说他是个被纯粹求知欲驱动的理想主义者呢……";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[10].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// leoImage[14] is the highest leoImage index in the file, so that array needs at least 15
    /// elements. A shorter array throws IndexOutOfRangeException before isFastRead and the other
    /// talk-box fields are set.
    /// </summary>
    void Shop_1_C31()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Although he just came here not too long ago... I just can't get along with this kind of guy.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "虽然他刚刚来这里没多久……但是果然还是和这种家伙合不来啊。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[14].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Same three indices as C31, so consecutive calls leave the portrait set as it was and replace
    /// only the text.
    /// </summary>
    void Shop_1_C32()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Let's just say that what we're doing is not dirty business, but no fairy tale either...";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "只能说我们在做的事情不是什么下流勾当，但也不是童话吧……";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[14].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Returns to leoImage[10] between two leoImage[14] steps. The change comes only from
    /// CancelImage plus the single activation; no earlier index is remembered.
    /// </summary>
    void Shop_1_C33()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "There are too few guys that can be counted on now, as for the others...";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "现在能指望得上的家伙太少了，其他人又……";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[10].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Closes the C run. Like every method from C14 on, it sets isFastRead to true; D1 is the only
    /// method in this file that sets it otherwise.
    /// </summary>
    void Shop_1_C34()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "And where is our way out, in the end ...?";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "而我们的出路又能在哪里呢……？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[14].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// The only method here that sets isFastRead to false. Every D method after it sets the flag
    /// back to true, so the false value lasts for this step until the next of these methods runs.
    /// </summary>
    void Shop_1_D1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "I'm baack, everybody~";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "大家我回来啦~";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        // From D1 on, exactly one of nellImage and leoImage gets a non-zero index in each method,
        // and the other stays at 0. Here it is nellImage[4] with leoImage[0].
        nellImage[4].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Switches to leoImage[4] with nellImage[0]. The escaped quotes wrap the whole English text,
    /// so readInformation begins and ends with a quote character.
    /// </summary>
    void Shop_1_D2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "\"Welcome home, great work, please have dinner and rest...\"";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "“欢迎回家，辛苦了，吃完晚饭早点休息吧——”";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[4].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Same indices as D2, so between these two calls only readInformation changes.
    /// </summary>
    void Shop_1_D3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Even though I wanted to talk like a grandma, I just got an emergency message for you.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "虽然我想像个老妈子一样这么说，但是我刚刚得到一个紧急情报哦？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[4].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Uses nellImage[8], which D7 reuses. nellImage therefore needs at least nine elements by this
    /// step.
    /// </summary>
    void Shop_1_D4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Eh? Don't tell me there is still no... lemon grapefruit iced tea?";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "诶？难道说还是没有，柠檬柚子冰茶嘛？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[8].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Reuses leoImage[6], the same index as C14, C16, C18 and D19, with nellImage[0].
    /// </summary>
    void Shop_1_D5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "THAT is an emergency???";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "那个是紧急情况嘛？？？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[6].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Back to leoImage[14], the index that needs the largest leoImage array in this file.
    /// </summary>
    void Shop_1_D6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Ahem, what I wanted to say is that the hiding place of the person who keeps leaving you all kinds of weird weapons and ammo has been found by us~ ";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "咳嗯，我要说的是，那个一直留给你各种奇奇怪怪武器弹药的人，他的藏身之处已经被我们找到了哦~";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[14].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// The English text is three characters and the Chinese text two. The portraits match D4:
    /// nellImage[8] with leoImage[0].
    /// </summary>
    void Shop_1_D7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Eh?";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "诶？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[8].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Uses leoImage[10], which D10 repeats after one nell-side step in between.
    /// </summary>
    void Shop_1_D8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "And not too long ago I negotiated with him a little bit...hmm... the results of the negotiation turned out to be less than ideal. ";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "而且不久前和他稍微交涉了下……嗯……交涉结果不太理想的样子。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[10].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Picks the same nellImage[4] as D1 but sets isFastRead to true. The two methods differ only
    /// in that flag and in the text.
    /// </summary>
    void Shop_1_D9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Ha~ Then I really have to give him my honest thankies, he got me all those cool weapons and fantastically explosive ammo for free after all.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "哈~那我还真是要好好谢谢他呢，毕竟白嫖了他那么多武器弹药，炸得超舒爽的。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[4].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// leoImage[10] with nellImage[0], the same selection as D8.
    /// </summary>
    void Shop_1_D10()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Listen... don't go doing dirty business with him. Although I'm not sure exactly what the dirt on him is.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "我说……你可不要和他同流合污了啊，虽然不清楚他“污”在哪里。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[10].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Introduces nellImage[6], paired with leoImage[0] under the one-non-zero-side pattern.
    /// </summary>
    void Shop_1_D11()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "The dirt on him is probably the clothes NOT on him...";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "大概是污在不穿衣服吧……";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[6].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Reuses leoImage[12] from C27, now outside the C run.
    /// </summary>
    void Shop_1_D12()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Put some clothes on yourself first before saying stuff like that!";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "所以说在说这种话之前你先穿上点衣服啦！";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[12].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Uses leoImage[8], so leoImage needs at least nine elements by this step.
    /// </summary>
    void Shop_1_D13()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "...but he did say that he wants to have a word with you.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "……不过，他之前有说想要会会你哦？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[8].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Uses nellImage[7]. The Chinese text has a \n and the English does not, so this step is two
    /// lines in Chinese and one in English.
    /// </summary>
    void Shop_1_D14()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Eh? Have a word with me? You mean he wants to fight me? ";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "诶？会会我？\n是指要和我打一架嘛？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[7].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// leoImage[5] with nellImage[0].
    /// </summary>
    void Shop_1_D15()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Eh... I mean he probably just want to meet you or something, after all, you used so much of his stuff.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "啊……我的理解是想见一面什么的吧，毕竟你用了他那么多东西。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[5].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// nellImage[13] is the highest nellImage index in the file, so that array needs at least 14
    /// elements. Otherwise the call throws before the talk-box reset.
    /// </summary>
    void Shop_1_D16()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Soo… fight me?";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "所以那就是打一架喽？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[13].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Uses leoImage[11]. Both the English and Chinese texts contain one \n, so each spans two
    /// lines.
    /// </summary>
    void Shop_1_D17()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Why do you suddenly act like a thug... \nWell yeah, that's probably it, go ahead to his hiding place.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "为什么突然变得像是个混混似的啊……\n总之大概就是这么回事，你去他的藏身处看看吧。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[11].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Uses nellImage[11]. The escaped \" pair inside the English text adds two literal quote
    /// characters to readInformation.
    /// </summary>
    void Shop_1_D18()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Because, this right now feels like the beginning of an \"enigmatic lion is lent a hand by the silly newcomer fox to banish the mysterious people from the island\" story!";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "因为，感觉现在这个就是“城府很深的狮子借着新人傻狐狸之手除掉岛上神秘人”的展开啊。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[11].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// The last step here, with leoImage[6] and nellImage[0]. The English text has no \n while the
    /// Chinese text has one, so line counts differ again between the languages.
    /// </summary>
    void Shop_1_D19()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Wait, don't banish him!? I just want you to take a look at what is going on, not to banish him!? And why do you think I'm enigmatic??";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "不要除掉啊？！只是让你去看看是什么情况而已不要除掉啊？！\n而且为什么会觉得我城府很深啊？？";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        CancelImage();
        nellImage[0].active = true;
        leoImage[6].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

}
