/*
 * Drives a dialogue panel through two scripted exchanges. ReadButton picks an opening line by id,
 * Update widens the panel toward 448 units and turns on typing, and FixedUpdate types the line out
 * character by character. When a line is complete, NextMessage runs 1.5 seconds later and
 * ReadButtonCheck either loads the next line of that exchange or clears isShow, which makes Update
 * shrink the panel away. The inherited fields readNumber, readInformation, typeCount, time and the
 * show and type flags carry the state between these steps.
 */
using UnityEngine;

public class TalkBoxGroupCanMoveScript : TalkBoxGroupScript
{
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        if(isType)
        {
            // The countdown falls by at least 0.03 per fixed step, because deltaTime is floored at
            // 0.01 before it is multiplied by 3.
            time -= 3 * Mathf.Max(0.01f, Time.deltaTime);

            // Nothing here resets time, so once it is at or below zero a character is added on
            // every fixed step while any remain.
            if(time <= 0 && typeCount < readInformation.Length)
            {
                text.text += readInformation[typeCount];
                typeCount++;

                // Language 0, whose lines are English, takes a second character in the same step.
                // A 10-character line therefore finishes in 5 steps instead of 10, and the length
                // check keeps the second read inside the string.
                if (PlayerPrefs.GetInt("Language") == 0 && typeCount < readInformation.Length)
                {
                    text.text += readInformation[typeCount];
                    typeCount++;
                }
            }
            // This runs once per line because isType is cleared here. NextMessage is called by
            // name through Invoke, so renaming that method stops the exchange from advancing.
            if(typeCount == readInformation.Length)
            {
                isType = false;
                InterruptTheConversation();
                Invoke("NextMessage", 1.5f);
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (isShow)
        {
            // The width grows by 2000 units per second. At 60 fps each frame adds about 33, so a
            // panel starting at 0 passes 448 in about 14 frames, and UIGroup stays hidden while it
            // grows.
            if (this.GetComponent<RectTransform>().rect.width < 448)
            {
                this.GetComponent<RectTransform>().sizeDelta = new Vector2(this.GetComponent<RectTransform>().rect.width + 2000 * Time.deltaTime, this.GetComponent<RectTransform>().rect.height);
                UIGroup.active = false;
            }
            // This also holds while the panel is still narrower than 448, so typing starts on the
            // first shown frame rather than when widening ends. While isShowComplete stays true,
            // this block does not set isType again after a line has finished.
            if (this.GetComponent<RectTransform>().rect.width <= 448)
            {
                if (!isShowComplete)
                {
                    isShowComplete = true;
                    isType = true;
                }
            }

        }
        if (!isShow)
        {
            // While the panel is hidden, it shrinks at the same rate and UIGroup is shown again.
            // Typing and the read button are also forced off every frame.
            if (this.GetComponent<RectTransform>().rect.width > 0)
            {
                this.GetComponent<RectTransform>().sizeDelta = new Vector2(this.GetComponent<RectTransform>().rect.width - 2000 * Time.deltaTime, this.GetComponent<RectTransform>().rect.height);
                UIGroup.active = true;
            }
            isType = false;
            readButton.active = false;
        }
    }

    /// <summary>
    /// Passes the id of the line just typed, so that ReadButtonCheck can choose what follows it.
    /// </summary>
    void NextMessage()
    {
        ReadButtonCheck(readNumber);
    }
    /// <summary>
    /// The Language pref selects the text for 0, 1 or 2, and any other value keeps the previous
    /// readInformation. CancelImage runs before one portrait and one bang image are enabled.
    /// Clearing text and typeCount and then setting isType restarts the typewriter in FixedUpdate;
    /// the other Text methods follow the same pattern.
    /// </summary>
    void Text1_5_P3_1A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hum - I didn't think you'd find my secret lab, so I can't let you go!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哼哼——没想到你还发现了我的秘密实验室，这么一来我就更不能放过你了！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "うーん、まだ私の秘密の研究室を見つけたとは思ってもみなかった。";
        }

        CancelImage();
        nellImage[14].active = true;
        bangImage[3].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Text1_5_P3_2A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So I didn't do anything!!!!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "所以说我什么都没做啊啊啊！！！！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "だから、私は何もしなかったと言う!!!!";
        }

        CancelImage();
        nellImage[10].active = true;
        bangImage[6].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Text1_5_P3_3A()
    {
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
        nellImage[14].active = true;
        bangImage[5].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Text1_5_P3_4A()
    {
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
        nellImage[7].active = true;
        bangImage[6].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Text1_5_P2_1A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hum - I didn't think you'd find my secret arsenal, so I can't let you go back!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哼哼——没想到你还发现了我的秘密军火库，看来我没法放你回去了！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "うーん、 - あなたはまだ私の秘密の武器を発見したとは思わなかった、私はあなたを戻す方法がないように見えた!";
        }

        CancelImage();
        nellImage[14].active = true;
        bangImage[5].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Text1_5_P2_2A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But I didn't do anything.";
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
        nellImage[8].active = true;
        bangImage[6].active = true;

        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }


    /// <summary>
    /// This is the public entry that starts an exchange. Ids use hyphens where the method names use
    /// underscores. TextHaveImage runs even for an unknown id, and such an id leaves readNumber and
    /// the text unchanged.
    /// </summary>
    public void ReadButton(string _readNumber)
    {
        TextHaveImage();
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
    }
    /// <summary>
    /// Maps a finished id to the line that follows it: P2_1A goes to P2_2A, and P3_1A through P3_4A
    /// run in order. The last line of each exchange clears readNumber and isShow so that Update
    /// closes the panel. Each if tests the parameter, not the field it updates, so only one branch
    /// runs per call.
    /// </summary>
    public void ReadButtonCheck(string _readNumber)
    {

        if (_readNumber == "Text1-5-P2_1A")
        {
            readNumber = "Text1-5-P2_2A";
            TextHaveImage();
            Text1_5_P2_2A();
        }
        if (_readNumber == "Text1-5-P2_2A")
        {
            readNumber = "";
            isShow = false;
        }
        if (_readNumber == "Text1-5-P3_1A")
        {
            readNumber = "Text1-5-P3_2A";
            TextHaveImage();
            Text1_5_P3_2A();
        }
        if (_readNumber == "Text1-5-P3_2A")
        {
            readNumber = "Text1-5-P3_3A";
            TextHaveImage();
            Text1_5_P3_3A();
        }
        if (_readNumber == "Text1-5-P3_3A")
        {
            readNumber = "Text1-5-P3_4A";
            TextHaveImage();
            Text1_5_P3_4A();
        }
        if (_readNumber == "Text1-5-P3_4A")
        {
            readNumber = "";
            isShow = false;
        }
    }
}
