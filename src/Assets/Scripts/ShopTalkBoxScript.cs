/*
 * Runs the shopkeeper's dialogue and purchases. ItemSelect records the item and resets the typing
 * state. Each frame, MessageShow picks one message from the item number, the purchase state and
 * the Language preference (0 English, 1 Chinese, 2 Japanese) and types it one character at a time
 * into UIText. LeoAnim plays the talking animation while typing is on. YesButton checks and spends
 * the coin preference, updates life or Shield, and switches to a thank-you or no-money message by
 * clearing the text and restarting the count.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopTalkBoxScript : MonoBehaviour
{
    /// <summary>
    /// Set by ItemSelect. Items 1, 2, 3 and 6 have messages and purchases; any other value shows
    /// nothing, and YesButton ignores it.
    /// </summary>
    [SerializeField]
    int itemNumber;
    /// <summary>
    /// True while a message is being typed; MessageShow clears it once the whole string is written.
    /// </summary>
    [SerializeField]
    bool isTextShow;
    [SerializeField]
    UnityEngine.UI.Text UIText;
    /// <summary>
    /// Index of the next character to type in the current message.
    /// </summary>
    [SerializeField]
    int count;
    /// <summary>
    /// Countdown between typed characters. It drops by 100 per second and is reset to 1 after each
    /// character.
    /// </summary>
    [SerializeField]
    float typeTime=1f;
    [SerializeField]
    Animator anim;
    /// <summary>
    /// isBuyFinish and isNoMoney choose the message. Both false gives the item pitch; otherwise the
    /// thank-you or the no-money line is shown.
    /// </summary>
    [SerializeField]
    bool isBuyFinish;
    [SerializeField]
    bool isNoMoney;
    [SerializeField]
    GameObject YesButtonObject;
    [SerializeField]
    AudioSource yesButtonSound;
    [SerializeField]
    AudioSource noButtonSound;
    [SerializeField]
    AudioSource errorSound;
    /// <summary>
    /// 0 to 3 from Random.Range(0, 4). Values 1 and 2 pick their own no-money lines, and 0 or 3
    /// both give the third, so the third line shows half the time.
    /// </summary>
    int randomMessage;
    int isBuyShield;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        MessageShow();
        LeoAnim();
    }
    /// <summary>
    /// Clearing the text and count and turning the Yes button back on lets each item click start a
    /// fresh pitch, even after a purchase or a refusal.
    /// </summary>
    public void ItemSelect(int number)
    {
        itemNumber = number;
        isTextShow = true;
        isNoMoney = false;
        isBuyFinish = false;
        count = 0;
        UIText.text = "";
        YesButtonObject.active = true;
    }
    /// <summary>
    /// Chosen every frame from isTextShow, so the talking animation ends on the same frame the
    /// typing ends.
    /// </summary>
    void LeoAnim()
    {
        if (isTextShow == true)
        {

            anim.Play("UILeo");
        }
        else
        {
            anim.Play("UILeoIdle");
        }

    }
    void MessageShow()
    {
        // The countdown keeps falling while idle, so a new message's first character appears on
        // the next frame. At 60 fps, delta time of about 0.0167 lowers it by about 1.67, which
        // passes 0 every frame, so one character is typed per frame. At 200 fps it takes two
        // frames, which is 100 characters per second.
        typeTime -= 100f * Time.deltaTime;
        if (isBuyFinish==false&&isNoMoney==false)
        {
            if (itemNumber == 1)
            {
                string str="";
                // A Language value other than 0, 1 or 2 leaves str empty, so the else branch ends
                // typing at once and nothing appears.
                if(PlayerPrefs.GetInt("Language") == 0)
                {
                    str = "The tail will get you 1up,do you want\nto buy? Only costs 25.";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    str = "这尾巴能给你加条命,买不买?\n就卖25金币";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    str = "尾が1個付いてきますよ。買っていきますか? 費用25 ";
                }
                // At most one character per call, and only while isTextShow is set.
                if (count < str.Length && isTextShow == true && typeTime <= 0)
                {
                    UIText.text += str[count].ToString();
                    count++;
                    typeTime = 1;
                }
                else if (count >= str.Length)
                {
                    isTextShow = false;
                    count = 0;

                }
            }
            if (itemNumber == 2)
            {
                string str = "";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    str = "Tails in groups of 5, cost 100. We\nhave a discount. Do you like?";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    str = "一组尾巴5只装,100金币,这已经是折后价了.你感兴趣吗?";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    str = "多く買って一つのしっぽで5つのセットを入れます。100のお金はもう割引価格です。興味がありますか？";
                }
                if (count < str.Length && isTextShow == true && typeTime <= 0)
                {
                    UIText.text += str[count].ToString();
                    count++;
                    typeTime = 1;
                }
                else if (count >= str.Length)
                {
                    isTextShow = false;
                    count = 0;

                }
            }
            // Item 3 depends on the Shield preference: at 0 it offers the shield, and otherwise it
            // says one is already owned.
            if (itemNumber == 3)
            {
                if (PlayerPrefs.GetInt("Shield") == 0)
                {
                    string str = "";
                    if (PlayerPrefs.GetInt("Language") == 0)
                    {
                        str = "Special shield for the boss.Price 300,You can resist one damage\nDo you want it?";
                    }
                    if (PlayerPrefs.GetInt("Language") == 1)
                    {
                        str = "对战Boss用的特殊护盾，价值300，可以抵挡一次伤害\n想要吗？";
                    }
                    if (PlayerPrefs.GetInt("Language") == 2)
                    {
                        str = "対戦ボス用の特殊シールドは300価値があり、一回のダメージを防ぐことができます。\n欲しいですか？";
                    }
                    if (count < str.Length && isTextShow == true && typeTime <= 0)
                    {
                        UIText.text += str[count].ToString();
                        count++;
                        typeTime = 1;
                    }
                    else if (count >= str.Length)
                    {
                        isTextShow = false;
                        count = 0;

                    }
                }
                else
                {
                    string str = "";
                    if (PlayerPrefs.GetInt("Language") == 0)
                    {
                        str = "You already have a shield. There's no need to buy any more.";
                    }
                    if (PlayerPrefs.GetInt("Language") == 1)
                    {
                        str = "你已经有护盾了，没必要再买了。";
                    }
                    if (PlayerPrefs.GetInt("Language") == 2)
                    {
                        str = "もう盾があります。買う必要がありません。";
                    }
                    if (count < str.Length && isTextShow == true && typeTime <= 0)
                    {
                        UIText.text += str[count].ToString();
                        count++;
                        typeTime = 1;
                    }
                    else if (count >= str.Length)
                    {
                        isTextShow = false;
                        count = 0;

                    }
                    // This hides the button every frame while a shield is owned, which undoes
                    // ItemSelect turning it on, so a second shield cannot be bought.
                    YesButtonObject.active = false;
                }
            }
            if (itemNumber == 6)
            {
                string str = "";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    str = "This is the only benefit of the beta version.Life is 99.\nYou don't have to worry about your life for a while.\nDo you want it? ";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    str = "这是测试版本才有的福利，命数99。\n你可以暂时不用愁没命的事了。\n想要吗？";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    str = "これはテストバージョンならではの福祉です。命数99。\nしばらくは命の心配をしなくてもいいです。\n欲しいですか？";
                }
                if (count < str.Length && isTextShow == true && typeTime <= 0)
                {
                    UIText.text += str[count].ToString();
                    count++;
                    typeTime = 1;
                }
                else if (count >= str.Length)
                {
                    isTextShow = false;
                    count = 0;

                }
            }
        }
        // Entered after a successful YesButton. The pitch branch above is skipped because
        // isBuyFinish is true.
        if(isBuyFinish==true)
        {
            string str = "";
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                str = "Thank you.";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                str = "多谢惠顾.";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                str = "ありがとうございました ";
            }
            if (count < str.Length && isTextShow == true && typeTime <= 0)
            {
                UIText.text += str[count].ToString();
                count++;
                typeTime = 1;
            }
            else if (count >= str.Length)
            {
                isTextShow = false;
                count = 0;

            }
        } 
        // Entered after YesButton finds too few coins; randomMessage picks which line is shown.
        if(isNoMoney == true)
        {
            string str = "";
            if (randomMessage == 1)
            {
                if(PlayerPrefs.GetInt("Language") == 0)
                {
                    str = "You don't have enough money, sorry.";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    str = "你得多带点钱过来,抱歉.";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    str = "もっとお金を持ってきてください。すみません。";
                }
            }
            if (randomMessage == 2)
            {
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    str = "You need more money, first.";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    str = "首先你的钱得够啊.";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    str = "まずお金が足りますね。";
                }
            }
            if (randomMessage != 1&&randomMessage!=2)
            {
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                   str = "We would not do business at a loss,\nyou know.";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    str = "我可从来不做赔本买卖,懂吗.";
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    str = "損な商売はしたことがありません。分かりますか.";
                }
            }
            if (count < str.Length && isTextShow == true && typeTime <= 0)
            {
                UIText.text += str[count].ToString();
                count++;
                typeTime = 1;
            }
            else if (count >= str.Length)
            {
                isTextShow = false;
                count = 0;
            }
        }

    }
    /// <summary>
    /// Each item compares the coin preference with its price before spending. For item 1, 30 coins
    /// leaves 5 coins and one more life, while 20 coins spends nothing and starts the no-money
    /// line.
    /// </summary>
    public void YesButton()
    {
        if(itemNumber==1)
        {
            if (PlayerPrefs.GetInt("coin") >= 25)
            {
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 25);
                PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") + 1);
                UIText.text = "";
                count = 0;
                isBuyFinish = true;
                isTextShow = true;
                // Hiding the Yes button after either outcome means a second press cannot buy again
                // until ItemSelect runs.
                YesButtonObject.active = false;
                yesButtonSound.Play();
            }
            else
            {
                count = 0;
                UIText.text = "";
                isNoMoney = true;
                isTextShow = true;
                YesButtonObject.active = false;
                // For integers the maximum is exclusive, giving 0 to 3.
                randomMessage = Random.Range(0, 4);
                errorSound.Play();
            }
        }
        if (itemNumber == 2)
        {
            if (PlayerPrefs.GetInt("coin") >= 100)
            {
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 100);
                // Item 2 costs 100 coins for five lives.
                PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") + 5);
                UIText.text = "";
                count = 0;
                isBuyFinish = true;
                isTextShow = true;
                YesButtonObject.active = false; 
                yesButtonSound.Play();
            }
            else
            {
                count = 0;
                UIText.text = "";
                isNoMoney = true;
                isTextShow = true;
                YesButtonObject.active = false;
                randomMessage = Random.Range(0, 4);
                errorSound.Play();
            }
        }
        if (itemNumber == 3)
        {
            if (PlayerPrefs.GetInt("coin") >= 300)
            {
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 300);
                // Shield is a flag set to 1, not a count.
                PlayerPrefs.SetInt("Shield", 1);
                UIText.text = "";
                count = 0;
                isBuyFinish = true;
                isTextShow = true;
                YesButtonObject.active = false; 
                yesButtonSound.Play();
            }
            else
            {
                count = 0;
                UIText.text = "";
                isNoMoney = true;
                isTextShow = true;
                YesButtonObject.active = false;
                randomMessage = Random.Range(0, 4);
                errorSound.Play();
            }
        }
        if (itemNumber == 6)
        {
            // Item 6 charges nothing. Any coin value of 0 or more sets life to 99; only a negative
            // coin value leads to the no-money line.
            if (PlayerPrefs.GetInt("coin") >= 0)
            {
                PlayerPrefs.SetInt("life", 99);
                UIText.text = "";
                count = 0;
                isBuyFinish = true;
                isTextShow = true;
                YesButtonObject.active = false;
                yesButtonSound.Play();
            }
            else
            {
                count = 0;
                UIText.text = "";
                isNoMoney = true;
                isTextShow = true;
                YesButtonObject.active = false;
                randomMessage = Random.Range(0, 4);
                errorSound.Play();
            }
        }
    }
    /// <summary>
    /// Deactivating this GameObject also stops its Update, so typing and animation pause until the
    /// object is active again. ItemSelect then restarts from a clean state.
    /// </summary>
    public void NoButton()
    {
        gameObject.active = false;
        anim.Play("UILeoIdle");
        noButtonSound.Play();
    }

}
