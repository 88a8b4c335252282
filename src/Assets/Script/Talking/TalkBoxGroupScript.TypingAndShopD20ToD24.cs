using UnityEngine;

//对话框的打字设定，以及服装店1-4最后几句（Shop-1-D20~D24）。
public partial class TalkBoxGroupScript : MonoBehaviour
{
    protected float time;//距离下一个字的时间（TalkBoxGroupCanMoveScript 也倒数它）
    /// <summary>
    /// At the normal value of 3, a 20-character line takes 20 × 0.05 = 1 second to type.
    /// </summary>
    private float typeSpeed = 3f;//打字速度：3为正常速度（每0.05秒一个字）
    /// <summary>
    /// No method resets this for all lines. The Shop_1 lines turn it on, the TextT_S2_4 lines and
    /// TextT_S2_3 turn it off, and every other line keeps what was last set.
    /// </summary>
    private bool isFastRead;//打字中按键可直接显示整句
    /// <summary>
    /// This starts as true, so Nell's movement stays blocked from the start until something clears
    /// it.
    /// </summary>
    public bool isCannotMove = true;//对话中Nell不能左右移动

    void Shop_1_D20()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Eh, whatever. Just go and see him, okay?";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "唉，随便啦。总之你去见见他吧。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "まあ、いいや。とにかく彼に会いに行ってね。";
        CancelImage();
        nellImage[0].active = true;
        // Leo's portrait and the sound-only image are also switched on after CancelImage(), so
        // three images show together for each Shop_1 line.
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;

        // This is set to true for every Shop_1 line, so these lines can be cut short by a key
        // press even after a line that turned it off.
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Shop_1_D21()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "Fine, fine. Leave it to me!";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "好啦好啦，交给我吧！";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "はいはい、任せて！";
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
    void Shop_1_D22()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "And don't break anything in my shop on your way out!";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "还有，出去的时候别再弄坏我店里的东西了！";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "それと、出るときに店の物を壊さないでよ！";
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
    void Shop_1_D23()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "No promises~";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "这可不好说~";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "約束はできないな~";
        CancelImage();
        nellImage[4].active = true;
        leoImage[6].active = true;
        soundOnlyImage[0].active = true;

        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Shop_1_D24()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
            readInformation = "...Sigh.";
        if (PlayerPrefs.GetInt("Language") == 1)
            readInformation = "……唉。";
        if (PlayerPrefs.GetInt("Language") == 2)
            readInformation = "……はぁ。";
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
