/*
 * Holds the beach dialogue lines of the talk box, one private method per spoken line. Each method
 * reads the saved Language preference (0, 1 or 2) and stores the matching string in
 * readInformation. It then calls CancelImage and turns on one nellImage portrait; the Text1_5
 * methods also turn on bangImage[6]. Last, it empties the visible text, zeroes typeCount, hides
 * readButton and raises isType. All methods write the same shared fields of the partial class, so
 * each call overwrites what the previous one left; only Sand1_1_15x and Sand1_1_16 also touch
 * isFastRead.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    /// <summary>
    /// Sets up dialogue step 11 with portrait 7. Every method below follows these same steps, so a
    /// change to the sequence here has to be repeated in each of them to keep the lines consistent.
    /// </summary>
    private void Sand1_1_11()
    {
        // PlayerPrefs.GetInt returns 0 when the Language key was never saved, so a fresh install
        // takes the English branch. The three checks are separate ifs, not else-ifs, but their
        // values exclude each other. A stored value such as 3 matches none of them, and
        // readInformation keeps the previous method's string.
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ah, If that's what you are talking about..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "啊，如果你是指那些的话……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        // CancelImage runs before the portrait is switched on, so nothing it does to the images
        // can undo the activation on the next line.
        CancelImage();
        // Setting active to true shows portrait 7. The index must be below nellImage's length;
        // otherwise an IndexOutOfRangeException ends the method before the text reset and isType
        // below run.
        nellImage[7].active = true;
        // The visible text and typeCount are cleared together, so nothing from the previous line
        // remains in either when the new readInformation begins.
        text.text = "";
        typeCount = 0;
        // readButton is hidden here, and no method in this part of the class shows it again.
        readButton.SetActive(false);
        // isType is raised last, once readInformation, the portrait and the reset fields are all
        // in their new state.
        isType = true;
    }

    /// <summary>
    /// Step 12 uses portrait 17. The \n in the English and Chinese strings splits each into two
    /// rows in the Text component.
    /// </summary>
    private void Sand1_1_12()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "I was a employee in the ShoBon ... \nI had enough of the sick and gross modern society, so I want to start a free new life in a lonely island."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "我原本是公司的一名员工。\n因为受够了没出路的社畜生活，所以才想到去孤岛上过自由自在的日子来着……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 13 uses portrait 16. Each of the first two strings holds one \n, giving two rows.
    /// </summary>
    private void Sand1_1_13()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "But it seem the island already has its owner... \nSorry for the disturbing! I'll be leaving right away!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "不过看样子这个岛已经有主了啊……\n对不起！打扰你们了！我现在就走！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 14 uses portrait 22. The text is only a run of periods or ellipsis characters, with no
    /// words.
    /// </summary>
    private void Sand1_1_14()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "......"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "…………"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[22].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 15 reuses portrait 17, as step 12 did. Portrait indices repeat across steps, so one
    /// nellImage entry serves several lines.
    /// </summary>
    private void Sand1_1_15()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Uhm ... It just occurred to me, if I just set out to somewhere else like this, I might run out of supplies ..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "那个，我突然想起来！\n如果就这么去其他地方的话物资可能有点……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 15x uses portrait 17 and, unlike its neighbours, clears isFastRead. The flag stays
    /// false until Sand1_1_16 sets it back to true.
    /// </summary>
    private void Sand1_1_15x()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Could you please spare ..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "请问你能不能给我一些物资，要是能够再有一些好吃的东西就更好了"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[17].active = true;
        // isFastRead is cleared before the text reset and before isType is raised, so the flag is
        // already false when the new line is flagged to start.
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 16 uses portrait 23 and sets isFastRead back to true. Calling 15x and then 16 therefore
    /// leaves the flag as true, and no other Sand method changes it.
    /// </summary>
    private void Sand1_1_16()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Nuh - uh."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "不行哦。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[23].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 17 uses portrait 8, the same entry that step 21 activates.
    /// </summary>
    private void Sand1_1_17()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Eh?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "诶？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[8].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 18 uses portrait 24, which no other method here activates.
    /// </summary>
    private void Sand1_1_18()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Cause you aren't going anywhere!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "因为，你已经哪里也去不了了！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[24].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 19 uses portrait 9, also used by no other method here.
    /// </summary>
    private void Sand1_1_19()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Eeeeeeeeh???"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "诶诶诶？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[9].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 20 uses portrait 10, shared with step 36. Both the English and Chinese strings hold one
    /// \n.
    /// </summary>
    private void Sand1_1_20()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "W-what do you mean? \nDid I trespass or something, will I get arrested for that??"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "难道是那个吗？\n非法入境什么的，所以要把我抓起来吗？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 21 reuses portrait 8. The Chinese string breaks into two rows and the English one stays
    /// on one row.
    /// </summary>
    private void Sand1_1_21()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "NOOOOO, I came here to start a free, simple life, not one in jaiiiiiiiiiil!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "不要啊，我是来这里过自由自在的生活的。\n不是来坐牢的啊啊啊啊！！！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[8].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 22 uses portrait 25, which steps 43, 44 and 48 activate as well.
    /// </summary>
    private void Sand1_1_22()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ahahahaha, don't worry. \nI was just messing with you. You won't get arrested."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "哈哈哈哈哈，没事的没事的。\n你放心吧，我只是开个小玩笑，不会抓你的。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[25].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 23 uses portrait 23, the same entry as steps 16, 34 and 37.
    /// </summary>
    private void Sand1_1_23()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "This lil' island is indeed just an uninhabited, barren island to the outside world and doesn't belong to any country."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "这个小岛，目前在外界看来也确实是个无人的荒岛，不属于任何国家。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[23].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// From step 24 on, the Language 2 branch holds a one-character string, so readInformation is
    /// that single character under that setting.
    /// </summary>
    private void Sand1_1_24()
    {
        // The English string ends with a trailing space, and it stays in readInformation as part
        // of the text.
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Phew ... \nYou almost scared me to death... "; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "呼……\n吓死我了。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 25 uses portrait 26. The escaped \" marks put literal double quotes into the English
    /// text.
    /// </summary>
    private void Sand1_1_25()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Also, you did just say something like \"I had enough of the sick and gross modern society\", right?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "而且，你刚刚确实是说了“受够了没出路的社畜生活”这样的话吧？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[26].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 26 uses portrait 27, shared with step 29. The English string opens with an escaped
    /// quote.
    /// </summary>
    private void Sand1_1_26()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "\"Start a free new life in a lonely island\", yeah?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "还说了“想要在荒岛上自由自在的生活”对吧？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[27].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 27 uses portrait 6, which no other method here activates.
    /// </summary>
    private void Sand1_1_27()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "My words indeed... \nbut what's your point?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "我确实是有这么说啦……\n但你的意思是？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 28 reuses portrait 26. The English line has no \n, so however it wraps depends on the
    /// Text component, while the Chinese one breaks explicitly.
    /// </summary>
    private void Sand1_1_28()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Although there ARE people living on this island, they are merely a handful members of primitive tribes, living a simple life of self sufficiency, nothing more."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "这座岛上，虽然有人居住着，但是都只是一些原始部落的居民。\n大家过着的，也只是自给自足的朴素生活而已。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[26].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 29 reuses portrait 27 with a single-row string in both filled languages.
    /// </summary>
    private void Sand1_1_29()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "And many of them, tired of modern society have come here to escape it, just like you."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "而且在他们之中，也有不少是像你这样的，因为厌倦了都市生活而来到这里的人。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[27].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 30 uses portrait 28, which step 50 activates again.
    /// </summary>
    private void Sand1_1_30()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "So, even though this island may be a little different from what you were expecting, it should suit you just as well!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "所以，虽然这座岛屿可能和你想象中的有点出入，但是应该也还是十分适合你的哦！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[28].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 31 uses portrait 16. The Chinese string has two \n and gives three rows, while the
    /// English has none.
    /// </summary>
    private void Sand1_1_31()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ha ... Sound suspicious... It's kinda too good to be true, isn't it? "; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "哈——\n世上有这样的好事嘛？\n听起来好可疑啊……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 32 uses portrait 29, the highest index in these methods, so nellImage needs at least 30
    /// entries for all of them to run.
    /// </summary>
    private void Sand1_1_32()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Honestly, it's nowhere near as suspicious as you, by comparison."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "相比之下还是你更可疑啦。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[29].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 33 reuses portrait 16, as steps 13, 31 and 45 do.
    /// </summary>
    private void Sand1_1_33()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ummmm..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "唔咕……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 34 uses portrait 23 again, with a longer single-row English line.
    /// </summary>
    private void Sand1_1_34()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "However, we don't accept just anyone. If you want to become one of the tribe, you have to pass a series of trial first."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "不过，我们可不是什么人都收的。如果你想要加入部落的话，就得接受一系列测试才行哦？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[23].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 35 uses portrait 14, shared with step 51. The Chinese string breaks after its first
    /// exclamation.
    /// </summary>
    private void Sand1_1_35()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Eh ... This feels just like another job intervieeewwwwwww"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "嘿！\n简直就是和公司面试一样的啊。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 36 reuses portrait 10 from step 20.
    /// </summary>
    private void Sand1_1_36()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "So, are you some kind of CEO or chief?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "所以你是CEO，或者酋长之类的吗？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 37 uses portrait 23 again. The tilde is part of the English text, not formatting.
    /// </summary>
    private void Sand1_1_37()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Not CEO, it's LEO~!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "不是CEO，是LEO。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[23].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 38 uses portrait 22, as step 14 and step 46 do.
    /// </summary>
    private void Sand1_1_38()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "And rather than a chief, I'm but the humble keeper - of a little bar."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "而且也不是酋长，只是个小酒吧的……\n老板而已。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[22].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 39 uses portrait 5, which step 47 activates as well.
    /// </summary>
    private void Sand1_1_39()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "L... E... O..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "L……E……O"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 40 uses portrait 1, one of the lowest indices here, and only index 0 in step 49 is
    /// lower.
    /// </summary>
    private void Sand1_1_40()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "LEO, right?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "列奥吗？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[1].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 41 reuses portrait 26. Both filled strings split into two rows at the \n.
    /// </summary>
    private void Sand1_1_41()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Exactly~ \nSo may I just call you Miss Nell?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "没错！\n那么我可以直接叫你诺尔小姐嘛？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[26].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 42 uses portrait 3, which no other method here activates.
    /// </summary>
    private void Sand1_1_42()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "No need! You can just call me Nell!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "没必要！你可以直接叫我诺尔。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[3].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 43 uses portrait 25 with one-row text in both filled languages.
    /// </summary>
    private void Sand1_1_43()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Great, so if you want to become one of us, then I'll take you to our tribe for the trial."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "好的，那么如果你想加入我们的话，我就带你去部落里参加测试吧。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[25].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 44 writes the same strings and portrait 25 as Sand1_1_43, so a call to either leaves
    /// the shared fields in the same state.
    /// </summary>
    private void Sand1_1_44()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Great, so if you want to become one of us, then I'll take you to our tribe for the trial."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "好的，那么如果你想加入我们的话，我就带你去部落里参加测试吧。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[25].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 45 reuses portrait 16. The Chinese string breaks after its opening word.
    /// </summary>
    private void Sand1_1_45()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Uhm ... So, what kind of trial are we talk about?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "请问……\n是什么样的测试呢？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 46 uses portrait 22. The English string has one \n and the Chinese has two, giving two
    /// and three rows.
    /// </summary>
    private void Sand1_1_46()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Hmm... It's a long one, a test in both physical and mental fitness ... \nWe'll provide you with accommodation during the time of your trials though."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "嗯，是很漫长的。\n体力方面脑力方面兼有的测试呢。\n不过你在测试期间，我们会给你提供食宿的哦。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[22].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 47 reuses portrait 5 from step 39.
    /// </summary>
    private void Sand1_1_47()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "... You just said that there is a bar here, riiiight?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "你刚刚说，这里是有酒吧的对吧？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 48 uses portrait 25. Both filled strings break into two rows.
    /// </summary>
    private void Sand1_1_48()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Hahaha, yeah. \nWe are not too primitive to make wines."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "哈哈哈，是的。\n酿酒的技术我们还是有的。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[25].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 49 uses portrait 0, the lowest index here. The run of spaces before \n in the Chinese
    /// string is kept in readInformation along with the text.
    /// </summary>
    private void Sand1_1_49()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Though it's quite different from what I was expecting ...\nMaybe this place is not too bad after all."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "虽然和我想象得很不一样……               \n但是也许这个地方也不算太坏吧。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 50 reuses portrait 28 from step 30. The tilde is literal text.
    /// </summary>
    private void Sand1_1_50()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "So please come with me, Nellie~"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "那么，请跟我来吧，小诺尔。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[28].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 51 uses portrait 14. The curly quotes in the English literal need no escaping, unlike
    /// the straight quotes in Sand1_1_25.
    /// </summary>
    private void Sand1_1_51()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ne-... This may be a bit early to call me “Nellie”."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "小诺尔？\n这个称乎可能还是有点为时尚早……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Step 52 uses portrait 29, the last Sand step here, and like the others it leaves isFastRead
    /// unchanged.
    /// </summary>
    private void Sand1_1_52()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ah,my apologies ..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "啊，抱歉……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あ"; }
        CancelImage();
        nellImage[29].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Text1_5_S1 follows the same steps but also turns on bangImage[6], so bangImage needs at
    /// least seven entries. It uses portrait 17.
    /// </summary>
    private void Text1_5_S1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "That guy is right in front of us. He's got a lot of weapons with him, so be careful."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "那个家伙就在前面了，他带着很多军火，要小心呀。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。"; }
        CancelImage();
        nellImage[17].active = true;
        // bangImage[6] is switched on after CancelImage for the same reason as the portrait, and
        // all five Text1_5 methods turn on this same entry.
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Text1_5_M2 uses portrait 18, which M3, M4 and M5 share, and each of these methods has its
    /// own Language 2 string.
    /// </summary>
    private void Text1_5_M2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "That guy is such a weirdo ... wearing nothing but a collar."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "这个家伙真的很奇怪……全身除了一个项圈外一丝不挂诶。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "この男は本当に奇妙です... 全身は1つのリングを除いてぶら下がっている。"; }
        CancelImage();
        nellImage[18].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Text1_5_M3 keeps portrait 18 and bangImage[6], so after a call only readInformation differs
    /// from the state M2 leaves.
    /// </summary>
    private void Text1_5_M3()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Huh? I'm naked too?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "什么，你说我也是一丝不挂？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "俺も無言だと言ったな?"; }
        CancelImage();
        nellImage[18].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Text1_5_M4 again uses portrait 18 with bangImage[6]. Only the three strings change from M3.
    /// </summary>
    private void Text1_5_M4()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Well I am a native, I'm no suppose to wear any anything."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "我是原始人，一丝不挂才是正常的吧？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "私は原始的な人であり、少しぶら下がっているのが普通ですか?"; }
        CancelImage();
        nellImage[18].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Text1_5_M5 is the last method here. After it, isType is true, readButton is hidden and
    /// portrait 18 and bangImage[6] are active.
    /// </summary>
    private void Text1_5_M5()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Huh? That a stereotype?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "诶，那是刻板印象？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "ステレオタイプか?"; }
        CancelImage();
        nellImage[18].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
}
