/*
 * Drives a dialogue box that grows open, types a line character by character, then waits for the
 * player. ReadButton maps a line key to a method that fills readInformation and resets typing,
 * storing the key in readNumber. ReadButtonCheck and InterruptTheConversation read readNumber to
 * decide whether the continue button appears and whether the next step starts by itself. Update
 * animates the box width from isShow, sets the Chinese font, freezes horizontal movement and
 * advances on a press. FixedUpdate types and handles skip-to-end. TextHaveImage and
 * TextNoHaveImage pick the Text that typing fills.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
public partial class TalkBoxGroupScript : MonoBehaviour
{
    //確認文字框是否打開與其他設定。
    public bool isShow = false;//是否開啟黑幕？

    /// <summary>
    /// Set by Update on the first open frame while it is still false. That same frame is when
    /// isType turns on.
    /// </summary>
    public bool isShowComplete = false;

    /// <summary>
    /// Hidden while the box is growing and shown again while it shrinks, both in Update.
    /// </summary>
    public GameObject UIGroup;
    /// <summary>
    /// Only its x velocity is touched: Update zeroes it each frame while isShow and isCannotMove
    /// are both true.
    /// </summary>
    public Rigidbody2D nellRigidbody2D;

    /// <summary>
    /// ReadButton sets this before running the line method. The key strings compared in
    /// ReadButtonCheck and InterruptTheConversation must match ReadButton's keys exactly, including
    /// case and dashes.
    /// </summary>
    public string readNumber;//用來判定要讀取'何種類型的文字'的NUMBER

    /// <summary>
    /// Holds textGroup[0] or textGroup[1], depending on whether TextHaveImage or TextNoHaveImage
    /// ran last. FixedUpdate appends to whichever one it holds.
    /// </summary>
    public Text text;
    public bool isType = false;//是否正在輸出文字？
    public string readInformation;//目標文字
    /// <summary>
    /// Index of the next character of readInformation to type. Reaching readInformation.Length is
    /// what ends typing in FixedUpdate.
    /// </summary>
    public int typeCount = 0;
    public GameObject readButton;//按下閱讀來解除鎖定
    /// <summary>
    /// Cooldown in seconds. Update counts it down, and a skip in FixedUpdate sets it to 0.25. Until
    /// it drops below zero, a press neither skips nor advances. It starts at 0, so the first Update
    /// already makes it negative.
    /// </summary>
    [SerializeField]
    private float fastReadCDTime = 0;

    /// <summary>
    /// Portrait objects that the line methods toggle by index; the highest index they use is 21.
    /// </summary>
    public GameObject[] nellImage;
    public GameObject[] bangImage;
    public GameObject[] leoImage;

    public GameObject[] soundOnlyImage;

    public GameObject imageGround;
    public GameObject faceGround;

    /// <summary>
    /// Needs at least two slots. Start fills [0] with TalkBox/Text and [1] with
    /// TalkBox/TextNoImage, and a shorter array throws there.
    /// </summary>
    public Text[] textGroup;

    /// <summary>
    /// Slot 0 is used as a CitySceneAnimation1 holder by the city lines and as a SandSceneScript
    /// holder for Sand1-1-16. GetComponent returns null when the component is absent, and the
    /// following call then throws.
    /// </summary>
    public GameObject[] targetObj;//被影響的對象

    //提供字型選擇
    public Font[] toFont;

    /// <summary>
    /// Finds the box's children by name under TalkBox. Transform.Find returns null for a missing
    /// name, so renaming one of these children makes Start throw and leaves the later fields unset.
    /// </summary>
    private void Start()
    {
        //【取得物件】
        faceGround = this.transform.Find("TalkBox").transform.Find("NellFaceGroup").gameObject;
        imageGround = this.transform.Find("TalkBox").transform.Find("Image (2)").gameObject;


        textGroup[0] = this.transform.Find("TalkBox").transform.Find("Text").gameObject.GetComponent<Text>();
        textGroup[1] = this.transform.Find("TalkBox").transform.Find("TextNoImage").gameObject.GetComponent<Text>();
    }

    /// <summary>
    /// FixedUpdate calls this the moment a line finishes typing, and for the keys listed it calls
    /// ReadButtonCheck(readNumber) right away instead of waiting for a press. All except Text1-5-9A
    /// also make ReadButtonCheck() return false, so the button stays hidden and the conversation
    /// moves on by itself. For Text1-5-9A the button shows and the next step also starts. Each key
    /// appears once, so at most one call is made.
    /// </summary>
    public void InterruptTheConversation()//中斷對話（當對話沒讀完直接測試的時候）
    {
        //純文字
        if (readNumber == "Text1-5-9A")//搜刮能力測定1次
        {
            ReadButtonCheck(readNumber);
        }
        if (readNumber == "Sand1-1-15x")//打字特效
        {
            ReadButtonCheck(readNumber);
        }
        if (readNumber == "Shop-1-B1")//試衣間測試
        {
            ReadButtonCheck(readNumber);
        }

        if (readNumber == "Shop-1-B20")//服裝店-撈到試衣間鎖頭
        {
            ReadButtonCheck(readNumber);
        }
        if(readNumber == "City1-1-36")//城市-參與行動之前的文字跑完。
        {
            ReadButtonCheck(readNumber);
        }
    }

    /// <summary>
    /// Sends typing to the Text without a portrait and hides the portrait and face backgrounds.
    /// Clearing text here matters when it runs after a line method, as ReadButton does for T-TR-5,
    /// T-TR-3, T-TR-2 and T-T-1. The method cleared the other Text, and this clears the one typing
    /// will now fill.
    /// </summary>
    public void TextNoHaveImage()
    {
        text = textGroup[1];
        text.text = "";

        textGroup[1].gameObject.active = true;
        textGroup[0].gameObject.active = false;

        imageGround.active = false;
        faceGround.active = false;
    }

    /// <summary>
    /// Counterpart of TextNoHaveImage. ReadButton calls it for every key before the Sand and later
    /// entries are matched, so those lines type into textGroup[0] unless TextNoHaveImage follows.
    /// </summary>
    public void TextHaveImage()
    {
        text = textGroup[0];
        text.text = "";

        textGroup[0].gameObject.active = true;
        textGroup[1].gameObject.active = false;

        imageGround.active = true;
        faceGround.active = true;
    }


    /// <summary>
    /// Types readInformation while isType is true. The shared timer time counts down by typeSpeed
    /// times the step, with the step floored at 0.01 so a zero step still moves it. When the timer
    /// reaches zero, one character is appended and the timer resets. Example at typeSpeed 1.0 with
    /// a 0.02 s step: 0.05, 0.03, 0.01, -0.01, so one character every three steps.
    /// </summary>
    private void FixedUpdate()
    {
        if (isType)
        {
            time -= typeSpeed * Mathf.Max(0.01f, Time.deltaTime);//0.05=(1/50),50f=25x2，25為1。故上2下1再乘1所得。
            // The typeCount bound guards the index. An empty readInformation never appends and
            // goes straight to the completion check below on the first step.
            if (time <= 0 && typeCount < readInformation.Length)
            {
                text.text = text.text + readInformation[typeCount];
                typeCount++;
                // Reset to 0.05 rather than added to the leftover, so any overshoot below zero is
                // dropped and each character waits a full interval.
                time = 0.05f;

                // In Language 0 a second character goes out on the same tick, doubling the rate.
                // The inner bound check stops it reading past the end on odd lengths. For "OK.",
                // "O" and "K" go out on the first tick and the period alone on the second.
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    if (typeCount < readInformation.Length)
                    {
                        text.text = text.text + readInformation[typeCount];//正常速度的一半...
                        typeCount++;
                    }
                }
            }
            // Runs on the same step the last character is appended, so there is no extra wait.
            // InterruptTheConversation is called after isType is cleared, so if it starts another
            // line, that line's isType = true is not undone by this step.
            if (typeCount == readInformation.Length)//這個實做在return按下的次數上。
            {
                // ReadButtonCheck() returns false for its listed keys, which keeps the button
                // hidden after those lines finish.
                readButton.active = ReadButtonCheck();

                isType = false;//切換狀態於打字完成
                InterruptTheConversation();//(當對話沒讀完直接測試的時候）
            }

            // isFastRead is read only while typing. When it is on, one press shows the whole line
            // at once.
            if (isFastRead)
            {
                // A skip press is any of: the jump key, the action key, joystick buttons 0 or 2,
                // or the left mouse button.
                if (Input.GetKeyDown(InputControllerScript.JumpKeyCode) == true || Input.GetKeyDown(KeyCode.Joystick1Button0) == true || Input.GetMouseButtonDown(0)  == true || Input.GetKeyDown(InputControllerScript.ActionKeyCode) == true || Input.GetKeyDown(KeyCode.Joystick1Button2) == true)
                {
                    // Skipping works only for lines whose button would show, and only after the
                    // cooldown. It sets text to the full line directly and leaves typeCount where
                    // it was.
                    if (ReadButtonCheck() && fastReadCDTime < 0)
                    {
                        // FixedUpdate runs before Update in a frame, so this 0.25 s cooldown is
                        // already set when Update sees the same press. Update's fastReadCDTime < 0
                        // check then stops that press from also advancing to the next line.
                        fastReadCDTime = 0.25f;
                        text.text = readInformation;
                        readButton.active = ReadButtonCheck();

                        isType = false;
                    }
                    else
                    {
                        ReadButtonCheck();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Decides whether the continue button may show for the current readNumber. It returns false
    /// for each key listed and true for any other, including an empty or unknown readNumber. It
    /// reads only readNumber, so it gives the right answer only after ReadButton has stored the new
    /// key.
    /// </summary>
    private bool ReadButtonCheck()//用來判斷按鈕是否開啟的
    {
        //純文字
        if (readNumber == "Text1-5-Demo4")
        {
            return false;
        }
        if (readNumber == "1-6-5")
        {
            return false;
        }
        if (readNumber=="Sand1-1-15x")
        {
            return false;
        }
        if (readNumber=="Sand1-1-51")
        {
            return false;
        }
        if (readNumber=="Sand1-1-52")
        {
            return false;
        }
        if (readNumber == "1-6-E15")
        {
            return false;
        }
        if (readNumber == "1-6-E16")
        {
            return false;
        }
        if (readNumber == "1-6-E17")
        {
            return false;
        }
        
        if (readNumber=="Shop-1-A2")
        {
            return false;
        }
        if (readNumber == "Shop-1-B1")
        {
            return false;
        }
        if (readNumber == "Shop-1-B20")
        {
            return false;
        }
        if (readNumber=="Shop-1-D1")
        {
            return false;
        }
        // City1-1-3 to City1-1-5, City1-1-36, City1-1-37 and City1-1-40 to City1-1-42 end without
        // a button. Of these, only City1-1-36 is also in InterruptTheConversation, so it continues
        // on its own.
        if (readNumber == "City1-1-3")
        {
            return false;
        }
        if (readNumber == "City1-1-4")
        {
            return false;
        }
        if (readNumber == "City1-1-5")
        {
            return false;
        }
        if (readNumber == "City1-1-36")
        {
            return false;
        }
        if (readNumber == "City1-1-37")
        {
            return false;
        }
        if (readNumber=="City1-1-40")
        {
            return false;
        }
        if (readNumber == "City1-1-41")
        {
            return false;
        }
        if (readNumber == "City1-1-42")
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Runs the cooldown, the font choice, the open and close animation and the continue press
    /// every frame.
    /// </summary>
    public void Update()
    {
        // No floor is applied; only the below-zero checks matter, so a long wait changes nothing.
        fastReadCDTime -= 1f * Time.deltaTime;

        // In Language 1 the font is set to toFont[1] every frame. The empty catch means a toFont
        // array shorter than two, or a null text, just leaves the current font in place.
        if(PlayerPrefs.GetInt("Language") == 1)
        {

            try
            {
                text.font = toFont[1];
            }catch{

            }
        }

        if (isShow)
        {
            // While open, the width grows 2000 units per second as long as it is under 448. At 60
            // fps that is about 33 per frame, so from 0 it takes 14 frames and stops near 467, not
            // exactly 448.
            if (this.GetComponent<RectTransform>().rect.width < 448f)
            {
                // Height is copied from the current rect, so only the width is animated through
                // sizeDelta.
                this.GetComponent<RectTransform>().sizeDelta = new Vector2(this.GetComponent<RectTransform>().rect.width + 2000f * Time.deltaTime, this.GetComponent<RectTransform>().rect.height);
                UIGroup.active = false;
            }
            // The condition is <= 448, which already holds at width 0. Both flags are therefore
            // set on the first open frame while the box is still growing.
            if(this.GetComponent<RectTransform>().rect.width <= 448f && !isShowComplete)
            {
                isShowComplete = true;
                isType = true;
            }

            // Only x velocity is zeroed; y is kept, so falling and jumping still play out while
            // the box is open.
            if(isCannotMove == true)
            {
                nellRigidbody2D.velocity = new Vector2(0, nellRigidbody2D.velocity.y);
            }
            //讀取文字!
        }

        // While closed, the width shrinks at the same 2000 units per second and UIGroup is shown.
        // isType and readButton are cleared every frame, so a line started while isShow is false
        // is stopped by the next Update.
        if (!isShow)
        {
            if (this.GetComponent<RectTransform>().rect.width > 0f)
            {
                this.GetComponent<RectTransform>().sizeDelta = new Vector2(this.GetComponent<RectTransform>().rect.width - 2000f * Time.deltaTime, this.GetComponent<RectTransform>().rect.height);
                UIGroup.active = true;
            }
            isType = false;
            readButton.active = false;
        }

        // A press advances only when the button is visible and the skip cooldown has run out. The
        // jump key and joystick button 0 can skip typing in FixedUpdate but are not checked here.
        if (readButton.active)
        {
            if (Input.GetMouseButtonDown(0) == true || Input.GetKeyDown(InputControllerScript.ActionKeyCode) == true || Input.GetKeyDown(KeyCode.Joystick1Button2) == true)
            {
                if(fastReadCDTime < 0)
                {
                    // Passes the current key to the string overload of ReadButtonCheck. This is a
                    // separate method from the parameterless check used for button visibility.
                    ReadButtonCheck(readNumber);
                }
            }
        }
    }



    //開始寫開啟文字相關的函式
    public void ReadButton(string _readNumber)
    {
        // Maps a line key to its method, and each matching branch stores the key in readNumber
        // first. The line method and later ReadButtonCheck calls therefore see the new key. The
        // branches are separate ifs, so every key is compared against every entry, but each key
        // string appears once. An unmatched key leaves readNumber and readInformation unchanged,
        // yet still reaches TextHaveImage, which clears the visible text.
        if (_readNumber == "ShopGuest-1-1")
        {
            readNumber = _readNumber;
            ShopGuest_1_1();
        }
        if (_readNumber == "ShopGuest-1-2")
        {
            readNumber = _readNumber;
            ShopGuest_1_2();
        }
        if (_readNumber == "ShopGuest-1-3")
        {
            readNumber = _readNumber;
            ShopGuest_1_3();
        }

        // City, CityStory and ShopGuest keys are matched before TextHaveImage runs. Their line
        // method clears whichever Text was active, and TextHaveImage then switches to textGroup[0]
        // and clears that.
        if (_readNumber == "CityStory1-1-1")
        {
            readNumber = _readNumber;
            CityStory1_1_1();
        }
        if (_readNumber == "CityStory1-2-1")
        {
            readNumber = _readNumber;
            CityStory1_2_1();
        }
        if (_readNumber == "CityStory1-3-1")
        {
            readNumber = _readNumber;
            CityStory1_3_1();
        }
        if (_readNumber == "CityStory1-3x-1")
        {
            readNumber = _readNumber;
            CityStory1_3x_1();
        }
        if (_readNumber == "City1-1-1")
        {
            readNumber = _readNumber;
            City1_1_1();
        }
        if (_readNumber == "City1-1-3")
        {
            readNumber = _readNumber;
            City1_1_3();
        }
        if (_readNumber == "City1-1-4")
        {
            readNumber = _readNumber;
            City1_1_4();
        }
        if (_readNumber == "City1-1-5")
        {
            readNumber = _readNumber;
            City1_1_5();
        }
        if (_readNumber == "City1-1-6")
        {
            readNumber = _readNumber;
            City1_1_6();
        }
        if (_readNumber == "City1-1-7")
        {
            readNumber = _readNumber;
            City1_1_7();
        }
        if (_readNumber == "City1-1-18")
        {
            readNumber = _readNumber;
            City1_1_18();
        }
        if (_readNumber == "City1-1-21")
        {
            readNumber = _readNumber;
            City1_1_21();
        }
        if (_readNumber == "City1-1-22")
        {
            readNumber = _readNumber;
            City1_1_22();
        }
        if (_readNumber == "City1-1-24")
        {
            readNumber = _readNumber;
            City1_1_24();
        }
        if (_readNumber == "City1-1-25")
        {
            readNumber = _readNumber;
            City1_1_25();
        }
        if (_readNumber == "City1-1-33")
        {
            readNumber = _readNumber;
            City1_1_33();
        }
        if (_readNumber == "City1-1-35")
        {
            readNumber = _readNumber;
            City1_1_35();
        }
        if (_readNumber == "City1-1-40")
        {
            readNumber = _readNumber;
            City1_1_40();
        }
        if (_readNumber == "City1-1-41")
        {
            readNumber = _readNumber;
            City1_1_41();
        }
        if (_readNumber == "City1-1-42")
        {
            readNumber = _readNumber;
            City1_1_42();
        }
        if (_readNumber == "City2-1-1")
        {
            readNumber = _readNumber;
            City2_1_1();
        }
        if (_readNumber == "City3T-1-1")
        {
            readNumber = _readNumber;
            City3T_1_1();
        }

        // Runs for every key, matched or not. Lines that need the box without a portrait call
        // TextNoHaveImage after their method to override it.
        TextHaveImage();
        if (_readNumber == "Sand1-1-1")
        {
            readNumber = _readNumber;
            Sand1_1_1();
        }
        if (_readNumber == "Sand1-1-3")
        {
            readNumber = _readNumber;
            Sand1_1_3();
        }
        if (_readNumber == "Sand1-1-4")
        {
            readNumber = _readNumber;
            Sand1_1_4();
        }
        if (_readNumber == "Sand1-1-5")
        {
            readNumber = _readNumber;
            Sand1_1_5();
        }
        if (_readNumber == "Sand1-1-8")
        {
            readNumber = _readNumber;
            Sand1_1_8();
        }
        if (_readNumber == "Sand1-1-15")
        {
            readNumber = _readNumber;
            Sand1_1_15();
        }
        if (_readNumber == "Sand1-1-15x")
        {
            readNumber = _readNumber;
            Sand1_1_15x();
        }
        if (_readNumber == "Sand1-1-16")
        {
            readNumber = _readNumber;
            Sand1_1_16();
            // Calls SandSceneScript.Action29 right after the line is set up, so targetObj[0] must
            // carry that component when this key is used.
            targetObj[0].GetComponent<SandSceneScript>().Action29();
        }
        if (_readNumber == "Sand1-1-52")
        {
            TextHaveImage();
            readNumber = _readNumber;
            Sand1_1_52();
        }

        if (_readNumber == "Shop-1-A1")
        {
            readNumber = _readNumber;
            Shop_1_A1();
        }
        if (_readNumber == "Shop-1-A2")
        {
            readNumber = _readNumber;
            Shop_1_A2();
        }
        if (_readNumber == "Shop-1-A3")
        {
            readNumber = _readNumber;
            Shop_1_A3();
        }
        if (_readNumber == "Shop-1-A8")
        {
            readNumber = _readNumber;
            Shop_1_A8();
        }
        if (_readNumber == "Shop-1-A9")
        {
            readNumber = _readNumber;
            Shop_1_A9();
        }
        if (_readNumber == "Shop-1-A11")
        {
            readNumber = _readNumber;
            Shop_1_A11();
        }
        if (_readNumber == "Shop-1-A17")
        {
            readNumber = _readNumber;
            Shop_1_A17();
        }
        if (_readNumber == "Shop-1-B1")
        {
            readNumber = _readNumber;
            Shop_1_B1();
        }
        if (_readNumber == "Shop-1-B8")
        {
            readNumber = _readNumber;
            Shop_1_B8();
        }
        if (_readNumber == "Shop-1-B20")
        {
            readNumber = _readNumber;
            Shop_1_B20();
        }
        if (_readNumber == "Shop-1-C1")
        {
            readNumber = _readNumber;
            Shop_1_C1();
        }
        if (_readNumber == "Shop-1-C10")
        {
            readNumber = _readNumber;
            Shop_1_C10();
        }
        if (_readNumber == "Shop-1-C28")
        {
            readNumber = _readNumber;
            Shop_1_C28();
        }
        if (_readNumber == "Shop-1-D1")
        {
            readNumber = _readNumber;
            Shop_1_D1();
        }
        if (_readNumber == "Shop-1-D2")
        {
            readNumber = _readNumber;
            Shop_1_D2();
        }
        // Text1-5-Demo4 is among the keys ReadButtonCheck answers false for, so that line finishes
        // without the continue button.
        if (_readNumber == "Text1-5-S1")
        {
            readNumber = _readNumber;
            Text1_5_S1();
        }
        if (_readNumber == "Text1-5-M2")
        {
            readNumber = _readNumber;
            Text1_5_M2();
        }
        if (_readNumber == "Text1-5-M3")
        {
            readNumber = _readNumber;
            Text1_5_M3();
        }
        if (_readNumber == "Text1-5-M4")
        {
            readNumber = _readNumber;
            Text1_5_M4();
        }
        if (_readNumber == "Text1-5-M5")
        {
            readNumber = _readNumber;
            Text1_5_M5();
        }
        if (_readNumber == "Text1-5-N1")
        {
            readNumber = _readNumber;
            Text1_5_N1();
        }
        if (_readNumber == "Text1-5-N2")
        {
            readNumber = _readNumber;
            Text1_5_N2();
        }
        if (_readNumber == "Text1-5-B1")
        {
            readNumber = _readNumber;
            Text1_5_B1();
        }
        if (_readNumber == "Text1-5-B2")
        {
            readNumber = _readNumber;
            Text1_5_B2();
        }
        if (_readNumber == "Text1-5-B3")
        {
            readNumber = _readNumber;
            Text1_5_B3();
        }
        if (_readNumber == "Text1-5-B4")
        {
            readNumber = _readNumber;
            Text1_5_B4();
        }
        if (_readNumber == "Text1-5-Demo1")
        {
            readNumber = _readNumber;
            Text1_5_Demo1();
        }
        if (_readNumber == "Text1-5-Demo2")
        {
            readNumber = _readNumber;
            Text1_5_Demo2();
        }
        if (_readNumber == "Text1-5-Demo3")
        {
            readNumber = _readNumber;
            Text1_5_Demo3();
        }
        if (_readNumber == "Text1-5-Demo4")
        {
            readNumber = _readNumber;
            Text1_5_Demo4();
        }
        if (_readNumber == "Text1-5-Demo5")
        {
            readNumber = _readNumber;
            Text1_5_Demo5();
        }
        if (_readNumber == "Text1-5-Demo6")
        {
            readNumber = _readNumber;
            Text1_5_Demo6();
        }
        if (_readNumber == "Text1-5-Demo7")
        {
            readNumber = _readNumber;
            Text1_5_Demo7();
        }
        if (_readNumber == "Text1-5-Demo8")
        {
            readNumber = _readNumber;
            Text1_5_Demo8();
        }
        if (_readNumber == "Text1-5-Demo9")
        {
            readNumber = _readNumber;
            Text1_5_Demo9();
        }
        if (_readNumber == "Text1-5-Demo10")
        {
            readNumber = _readNumber;
            Text1_5_Demo10();
        }
        if (_readNumber == "Text1-5-P2_1A")
        {
            readNumber = _readNumber;
            Text1_5_P2_1A();
        }
        if (_readNumber == "Text1-5-P2_2A")
        {
            readNumber = _readNumber;
            Text1_5_P2_2A();
        }
        if (_readNumber == "Text1-5-P3_1A")
        {
            readNumber = _readNumber;
            Text1_5_P3_1A();
        }
        if (_readNumber == "Text1-5-P3_2A")
        {
            readNumber = _readNumber;
            Text1_5_P3_2A();
        }
        if (_readNumber == "Text1-5-P3_3A")
        {
            readNumber = _readNumber;
            Text1_5_P3_3A();
        }
        if (_readNumber == "Text1-5-P3_4A")
        {
            readNumber = _readNumber;
            Text1_5_P3_4A();
        }
        if (_readNumber == "1-4-G")
        {
            readNumber = _readNumber;
            Text1_4_G();
        }
        if (_readNumber == "T-T1-1test")
        {
            readNumber = _readNumber;
            T_T1_1test();
        }
        if (_readNumber == "Text1-5-1A")
        {
            readNumber = _readNumber;
            Text1_5_1A();
        }
        if (_readNumber == "T-1B-1_1")
        {
            readNumber = _readNumber;
            TextT_1B_1_1();
        }
        if (_readNumber == "T-TR-F")
        {
            readNumber = _readNumber;
            TextT_TR_F();
        }
        if (_readNumber == "T-TR-FX")
        {
            readNumber = _readNumber;
            TextT_TR_FX();
        }
        if (_readNumber == "T-TF2-1")
        {
            readNumber = _readNumber;
            TextT_TF2_1();
        }
        if (_readNumber == "T-TF2-2")
        {
            readNumber = _readNumber;
            TextT_TF2_2();
        }
        if (_readNumber == "T-TF2-3")
        {
            readNumber = _readNumber;
            TextT_TF2_3();
        }
        if (_readNumber == "T-TF2-4")
        {
            readNumber = _readNumber;
            TextT_TF2_4();
        }
        if (_readNumber == "T-TF2-5")
        {
            readNumber = _readNumber;
            TextT_TF2_5();
        }
        if (_readNumber == "T-TF2-6")
        {
            readNumber = _readNumber;
            TextT_TF2_6();
        }
        if (_readNumber == "T-TF2-7")
        {
            readNumber = _readNumber;
            TextT_TF2_7();
        }
        if (_readNumber == "T-TF2-8")
        {
            readNumber = _readNumber;
            TextT_TF2_8();
        }
        if (_readNumber == "T-TF2-9")
        {
            readNumber = _readNumber;
            TextT_TF2_9();
        }
        if (_readNumber == "T-TF1-1")
        {
            readNumber = _readNumber;
            TextT_TF1_1();
        }
        if (_readNumber == "T-TF1-2")
        {
            readNumber = _readNumber;
            TextT_TF1_2();
        }
        if (_readNumber == "T-TF1-3")
        {
            readNumber = _readNumber;
            TextT_TF1_3();
        }
        if (_readNumber == "T-TF1-4")
        {
            readNumber = _readNumber;
            TextT_TF1_4();
        }
        if (_readNumber == "T-TF1-5")
        {
            readNumber = _readNumber;
            TextT_TF1_5();
        }
        if (_readNumber == "T-TF1-6")
        {
            readNumber = _readNumber;
            TextT_TF1_6();
        }
        if (_readNumber == "T-TF1-7")
        {
            readNumber = _readNumber;
            TextT_TF1_7();
        }
        if (_readNumber == "T-TF1-8")
        {
            readNumber = _readNumber;
            TextT_TF1_8();
        }
        if (_readNumber == "T-TF1-9")
        {
            readNumber = _readNumber;
            TextT_TF1_9();
        }
        if (_readNumber == "T-TF1-10")
        {
            readNumber = _readNumber;
            TextT_TF1_10();
        }
        if (_readNumber == "T-TF1-11")
        {
            readNumber = _readNumber;
            TextT_TF1_11();
        }
        if (_readNumber == "T-TF1-12")
        {
            readNumber = _readNumber;
            TextT_TF1_12();
        }
        if (_readNumber == "T-TF1-13")
        {
            readNumber = _readNumber;
            TextT_TF1_13();
        }
        if (_readNumber == "T-TF1-14")
        {
            readNumber = _readNumber;
            TextT_TF1_14();
        }
        if (_readNumber == "T-TF1-15")
        {
            readNumber = _readNumber;
            TextT_TF1_15();
        }
        if (_readNumber == "T-TF1-16")
        {
            readNumber = _readNumber;
            TextT_TF1_16();
        }
        if (_readNumber == "T-TF1-17")
        {
            readNumber = _readNumber;
            TextT_TF1_17();
        }
        if (_readNumber == "T-TF1-18")
        {
            readNumber = _readNumber;
            TextT_TF1_18();
        }
        if (_readNumber == "T-TF1-19")
        {
            readNumber = _readNumber;
            TextT_TF1_19();
        }
        if (_readNumber == "T-S-1")
        {
            readNumber = _readNumber;
            TextT_S_1();
        }
        if (_readNumber == "T-S1-1")
        {
            readNumber = _readNumber;
            TextT_S1_1();
        }
        if (_readNumber == "T-S1-1-1")
        {
            readNumber = _readNumber;
            TextT_S1_1_1();
        }
        if (_readNumber == "T-S1-1-2")
        {
            readNumber = _readNumber;
            TextT_S1_1_2();
        }
        if (_readNumber == "T-S1-1-3")
        {
            readNumber = _readNumber;
            TextT_S1_1_3();
        }
        if (_readNumber == "T-S1-2")
        {
            readNumber = _readNumber;
            TextT_S1_2();
        }
        if (_readNumber == "T-S2-1")
        {
            readNumber = _readNumber;
            TextT_S2_1();
        }
        if (_readNumber == "T-1-1")
        {
            readNumber = _readNumber;
            TextT_1_1();
        }
        if (_readNumber == "T-T2-1")
        {
            readNumber = _readNumber;
            TextT_T2_1();
        }
        if (_readNumber == "T-T2-2")
        {
            readNumber = _readNumber;
            TextT_T2_2();
        }
        if (_readNumber == "T-T3-1")
        {
            readNumber = _readNumber;
            TextT_T3_1();
        }
        if (_readNumber == "T-T3-2")
        {
            readNumber = _readNumber;
            TextT_T3_2();
        }
        if (_readNumber == "T-T3-3")
        {
            readNumber = _readNumber;
            TextT_T3_3();
        }
        if (_readNumber == "T-T3-4")
        {
            readNumber = _readNumber;
            TextT_T3_4();
        }
        if (_readNumber == "T-T5-1")
        {
            readNumber = _readNumber;
            TextT_T5_1();
        }
        if (_readNumber == "T-T5-2")
        {
            readNumber = _readNumber;
            TextT_T5_2();
        }
        if (_readNumber == "T-T7-1")
        {
            readNumber = _readNumber;
            TextT_T7_1();
        }
        if (_readNumber == "T-T7-2")
        {
            readNumber = _readNumber;
            TextT_T7_2();
        }
        if (_readNumber == "T-T7-3")
        {
            readNumber = _readNumber;
            TextT_T7_3();
        }
        if (_readNumber == "T-T7-4")
        {
            readNumber = _readNumber;
            TextT_T7_4();
        }
        if (_readNumber == "T-T7-5")
        {
            readNumber = _readNumber;
            TextT_T7_5();
        }
        if (_readNumber == "T-T7-6")
        {
            readNumber = _readNumber;
            TextT_T7_6();
        }
        if (_readNumber == "T-T7-7")
        {
            readNumber = _readNumber;
            TextT_T7_7();
        }
        if (_readNumber == "T-T7-8")
        {
            readNumber = _readNumber;
            TextT_T7_8();
        }
        if (_readNumber == "T-T7-9")
        {
            readNumber = _readNumber;
            TextT_T7_9();
        }
        if (_readNumber == "T-T8-1")
        {
            readNumber = _readNumber;
        }
        if (_readNumber == "T-TZ-1")
        {
            readNumber = _readNumber;
            TextT_TZ_1();
        }
        if (_readNumber == "T-TZ-2")
        {
            readNumber = _readNumber;
            TextT_TZ_2();
        }
        if (_readNumber == "T-T6-1")
        {
            readNumber = _readNumber;
            TextT_T6_1();
        }
        if (_readNumber == "T-T6-2")
        {
            readNumber = _readNumber;
            TextT_T6_2();
        }
        if (_readNumber == "T-T6-3")
        {
            readNumber = _readNumber;
            TextT_T6_3();
        }
        if (_readNumber == "T-T4-1")
        {
            readNumber = _readNumber;
            TextT_T4_1();
        }
        if (_readNumber == "T-T4-2")
        {
            readNumber = _readNumber;
            TextT_T4_2();
        }
        if (_readNumber == "T-T4-3")
        {
            readNumber = _readNumber;
            TextT_T4_3();
        }
        if (_readNumber == "T-T4-4")
        {
            readNumber = _readNumber;
            TextT_T4_4();
        }
        // T-TR-5, T-TR-3, T-TR-2 and T-T-1 call TextNoHaveImage after the line method, overriding
        // the earlier TextHaveImage so they type into textGroup[1] with no portrait. T-TR-3-2 and
        // the other T-T keys do not, so they keep textGroup[0].
        if (_readNumber == "T-TR-5")
        {
            readNumber = _readNumber;
            TextT_TR_5();
            TextNoHaveImage();
        }
        if (_readNumber == "T-TR-3")
        {
            readNumber = _readNumber;
            TextT_TR_3();
            TextNoHaveImage();
        }
        if (_readNumber == "T-TR-3-2")
        {
            readNumber = _readNumber;
            TextT_TR_3_2();
        }
        if (_readNumber == "T-TR-2")
        {
            readNumber = _readNumber;
            TextT_TR_2();
            TextNoHaveImage();
        }
        if (_readNumber == "T-T-1")
        {
            readNumber = _readNumber;
            TextT_T_1();
            TextNoHaveImage();
        }
        if (_readNumber == "T-T-2")
        {
            readNumber = _readNumber;
            TextT_T_2();
        }
        if (_readNumber == "T-T-3")
        {
            readNumber = _readNumber;
            TextT_T_3();
        }
        if (_readNumber == "T-T-4")
        {
            readNumber = _readNumber;
            TextT_T_4();
        }
        if (_readNumber == "T-T-5")
        {
            readNumber = _readNumber;
            TextT_T_5();
        }
        if (_readNumber == "T-T-6")
        {
            readNumber = _readNumber;
            TextT_T_6();
        }
        if (_readNumber == "T-T-7")
        {
            readNumber = _readNumber;
            TextT_T_7();
        }
        if (_readNumber == "T-T-8")
        {
            readNumber = _readNumber;
            TextT_T_8();
        }
        if (_readNumber == "T-T-9")
        {
            readNumber = _readNumber;
            TextT_T_9();
        }
        if (_readNumber == "T-T-10")
        {
            readNumber = _readNumber;
            TextT_T_10();
        }
        if (_readNumber == "T-T-11")
        {
            readNumber = _readNumber;
            TextT_T_11();
        }
        if (_readNumber == "T-T-12")
        {
            readNumber = _readNumber;
            TextT_T_12();
        }
        if (_readNumber == "T-T-13")
        {
            readNumber = _readNumber;
            TextT_T_13();
        }
        if (_readNumber == "T-T-14")
        {
            readNumber = _readNumber;
            TextT_T_14();
        }
        if (_readNumber == "T-T-15")
        {
            readNumber = _readNumber;
            TextT_T_15();
        }
        if (_readNumber == "T-T-16")
        {
            readNumber = _readNumber;
            TextT_T_16();
        }
        if (_readNumber == "T-TBro-1")
        {
            readNumber = _readNumber;
            TextT_TBro_1();
        }
        if (_readNumber == "T-TBro-2")
        {
            readNumber = _readNumber;
            TextT_TBro_2();
        }
        if (_readNumber == "T-TBro-3")
        {
            readNumber = _readNumber;
            TextT_TBro_3();
        }
        if (_readNumber == "1-1-1")
        {
            readNumber = _readNumber;
            Text1_1_1();
        }
        if (_readNumber == "1-1-6")
        {
            readNumber = _readNumber;
            Text1_1_6();
        }
        if (_readNumber == "1-2-1")
        {
            readNumber = _readNumber;
            Text1_2_1();
        }
        if (_readNumber == "1-2-6")
        {
            readNumber = _readNumber;
            Text1_2_6();
        }
        if (_readNumber == "1-3-1L")
        {
            readNumber = _readNumber;
            Text1_3_1L();
        }
        if (_readNumber == "1-3-15L")
        {
            readNumber = _readNumber;
            Text1_3_15L();
        }
        if (_readNumber == "1-3-1")
        {
            readNumber = _readNumber;
            Text1_3_1();
        }
        if (_readNumber == "1-3-6")
        {
            readNumber = _readNumber;
            Text1_3_6();
        }
        if (_readNumber == "1-4-1")
        {
            readNumber = _readNumber;
            Text1_4_1();
        }
        if (_readNumber == "1-4-2")
        {
            readNumber = _readNumber;
            Text1_4_2();
        }
        if (_readNumber == "1-4-3")
        {
            readNumber = _readNumber;
            Text1_4_3();
        }
        if (_readNumber == "1-4-M1")
        {
            readNumber = _readNumber;
            Text1_4_M1();
        }
        if (_readNumber == "1-4-M2")
        {
            readNumber = _readNumber;
            Text1_4_M2();
        }
        if (_readNumber == "1-4-M3")
        {
            readNumber = _readNumber;
            Text1_4_M3();
        }
        if (_readNumber == "1-4-M4")
        {
            readNumber = _readNumber;
            Text1_4_M4();
        }
        if (_readNumber == "1-4-M5")
        {
            readNumber = _readNumber;
            Text1_4_M5();
        }
        if (_readNumber == "T-T9-1")
        {
            readNumber = _readNumber;
            TextT_T9_1();
        }
        if (_readNumber == "T-T9-2")
        {
            readNumber = _readNumber;
            TextT_T9_2();
        }
        if (_readNumber == "T-T9-3")
        {
            readNumber = _readNumber;
            TextT_T9_3();
        }
        if (_readNumber == "T-T9-4")
        {
            readNumber = _readNumber;
            TextT_T9_4();
        }
        if (_readNumber == "T-T10-1")
        {
            readNumber = _readNumber;
            TextT_T10_1();
        }
        if (_readNumber == "1-6-1")
        {
            readNumber = _readNumber;
            Text1_6_1();
        }

        if (_readNumber == "1-6-2")
        {
            readNumber = _readNumber;
            Text1_6_2();
        }
        if (_readNumber == "1-6-3")
        {
            readNumber = _readNumber;
            Text1_6_3();
        }
        //房間層面的文字內容(此指故事文字內容)
        if (_readNumber == "1-6-4")
        {
            readNumber = _readNumber;
            Text1_6_4();
        }

        // 1-6-5 is one of the keys ReadButtonCheck answers false for, so the button stays hidden
        // when this line ends.
        if (_readNumber == "1-6-5")
        {
            readNumber = _readNumber;
            Text1_6_5();
        }

        //房間層面的文字內容(此指遊戲系統文字內容)
        if (_readNumber == "1-6A-1")
        {
            readNumber = _readNumber;
            Text1_6A_1();
        }
        if (_readNumber == "1-6B-1")
        {
            readNumber = _readNumber;
            Text1_6B_1();
        }
        if (_readNumber == "1-6C-1")
        {
            readNumber = _readNumber;
            Text1_6C_1();
        }
        //房間層面的文字內容(此指玩家遊玩遊戲系統當中有重複概念內容的文字)
        if (_readNumber == "1-6-T1")
        {
            readNumber = _readNumber;
            Text1_6T_1();
        }
        if (_readNumber == "1-6-E1")
        {
            readNumber = _readNumber;
            Text1_6_E1();
        }
        // 1-6-E15, 1-6-E16 and 1-6-E17 are all in ReadButtonCheck's false list, so these lines
        // finish without the continue button. 1-6-E18 and 1-6-E28 are not, and show it.
        if (_readNumber == "1-6-E15")
        {
            readNumber = _readNumber;
            Text1_6_E15();
        }
        if (_readNumber == "1-6-E16")
        {
            readNumber = _readNumber;
            Text1_6_E16();
        }
        if (_readNumber == "1-6-E17")
        {
            readNumber = _readNumber;
            Text1_6_E17();
        }
        if (_readNumber == "1-6-E18")
        {
            readNumber = _readNumber;
            Text1_6_E18();
        }
        if (_readNumber == "1-6-E28")
        {
            readNumber = _readNumber;
            Text1_6_E28();
        }
    }
}
