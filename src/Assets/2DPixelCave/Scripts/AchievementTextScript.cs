/*
 * Fills one UI Text with an achievement's title or description in one of three languages, picking
 * the strings from a serialized id and a language index saved in PlayerPrefs. In popup mode
 * (isAchievement set), Start fills the text once, slides the parent in, holds it, slides it on and
 * deactivates it after six seconds. In list mode, Update polls achievementPanel and refills the
 * text each time that panel arrives at its local origin, so a changed language or a newly saved
 * unlock shows on the next visit. TextCheck routes the id to one Text1_N method, which writes the
 * string for the current language. In list mode, a title instance also swaps the locked backdrop
 * for the unlocked one when the saved "AchievementGet" flag for its id is 1. The isRead latch is
 * the only state that carries from frame to frame; the rest is set in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Each instance drives a single Text. The title and description branches both write to the same
/// text field, so a title and its description need two instances, each with its own Text component.
/// </summary>
public class AchievementTextScript : MonoBehaviour
{
    /// <summary>
    /// List-mode latch. It becomes true once the text has been filled for the panel's current stay
    /// at the origin, so TextCheck runs once per arrival rather than every frame. It is cleared
    /// when the panel moves away.
    /// </summary>
    [SerializeField] private bool isRead;
    /// <summary>
    /// Label that every Text1_N writes. It must be assigned for any of them to have a visible
    /// effect.
    /// </summary>
    [SerializeField] private Text text;
    /// <summary>
    /// Achievement id that TextCheck compares by exact string, "1-1" through "1-34". The same id is
    /// appended to "AchievementGet" to form the PlayerPrefs unlock key; for example, "1-12" reads
    /// "AchievementGet1-12".
    /// </summary>
    [SerializeField] private string textNumber;
    /// <summary>
    /// Selects the title strings and, in list mode, also enables the unlocked-backdrop check, which
    /// only the title branch performs.
    /// </summary>
    [SerializeField] private bool isTitle;
    /// <summary>
    /// Selects the description strings. If isTitle is also set, the description branch runs second
    /// and its string is the one left on screen.
    /// </summary>
    [SerializeField] private bool isInformation;

    /// <summary>
    /// Panel whose RectTransform local position is polled every frame in list mode. Arriving at
    /// (0,0,0), under Unity's approximate Vector3 equality, triggers a refill. Any other position,
    /// however close by eye, does not.
    /// </summary>
    [SerializeField] private GameObject achievementPanel;
    /// <summary>
    /// Backdrop for a locked entry. It is hidden once the entry's unlock flag reads 1.
    /// </summary>
    [SerializeField] private Image blackGround;
    /// <summary>
    /// Backdrop for an unlocked entry. This script only ever switches it on and never back off, so
    /// the locked look must be the scene's default.
    /// </summary>
    [SerializeField] private Image blackGroundGet;

    /// <summary>
    /// Chooses popup mode (true: Start fills once and animates the parent) or list mode (false:
    /// Update refills on each panel arrival). It also gates the backdrop swap, so a popup instance
    /// never touches blackGround or blackGroundGet.
    /// </summary>
    [SerializeField] private bool isAchievement;

    /// <summary>
    /// Runs once when the component starts. In list mode it does nothing, and all work is left to
    /// Update.
    /// </summary>
    void Start()
    {
        if (isAchievement)
        {
            // The text is filled before the tweens are created, so the label already holds its
            // final string when the parent starts to move.
            TextCheck();
            // Tweens the parent's local Y to 115 over 1 second. Moving the parent carries every
            // object under it, including this label.
            transform.parent.transform.DOLocalMoveY(115,1f);
            // Second tween on the same axis toward 155, delayed by 2 seconds. The timeline is: 0–1
            // s rise to 115, 1–2 s hold, 2–3 s move to 155. Because the 2 s delay exceeds the
            // first tween's 1 s duration, the two tweens never drive Y at the same time.
            transform.parent.transform.DOLocalMoveY(155, 1f).SetDelay(2f);
            // Invoke finds the method by its name string at run time, so renaming
            // DisAbleAchievement without updating this string means the popup is never hidden. Six
            // seconds is three seconds after the second tween ends.
            Invoke("DisAbleAchievement", 6f);
        }
    }
    /// <summary>
    /// Deactivates the whole parent, which also deactivates this object and stops its Update.
    /// Nothing in this script reactivates it.
    /// </summary>
    void DisAbleAchievement()
    {
        transform.parent.gameObject.active = false;
    }
    // Update is called once per frame
    void Update()
    {
        // List mode only; popup instances skip all polling.
        if (!isAchievement)
        {
            // Any exception inside this block, for example from an unassigned achievementPanel or
            // one without a RectTransform, is caught and discarded. Update then changes nothing
            // that frame and tries again on the next.
            try
            {

                // Fires once per arrival at the origin. The isRead test stops TextCheck from
                // rerunning on later frames while the panel stays put, so the language and unlock
                // state are read once per visit.
                if (!isRead && achievementPanel.GetComponent<RectTransform>().localPosition == new Vector3(0, 0, 0))
                {
                    TextCheck();
                    // The latch is set only after TextCheck returns, so an exception inside
                    // TextCheck leaves it clear and the refill is retried on the next frame.
                    isRead = true;
                }
                // Clearing the latch when the panel leaves the origin lets a later visit pick up a
                // changed language or a newly saved unlock flag.
                if (achievementPanel.GetComponent<RectTransform>().localPosition != new Vector3(0, 0, 0) && isRead)
                {
                    isRead = false;
                }

            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// Dispatches on an exact, case-sensitive match of textNumber. The tests are separate ifs, but
    /// the ids are all distinct, so at most one method runs. An id that matches none, such as
    /// "1-35" or "2-1", leaves the Text as the scene set it. Adding an achievement needs a new
    /// branch here and a matching Text1_N method.
    /// </summary>
    void TextCheck()
    {
        if (textNumber == "1-1")
        {
            Text1_1();
        }
        if (textNumber == "1-2")
        {
            Text1_2();
        }
        if (textNumber == "1-3")
        {
            Text1_3();
        }
        if (textNumber == "1-4")
        {
            Text1_4();
        }
        if (textNumber == "1-5")
        {
            Text1_5();
        }
        if (textNumber == "1-6")
        {
            Text1_6();
        }
        if (textNumber == "1-7")
        {
            Text1_7();
        }
        if (textNumber == "1-8")
        {
            Text1_8();
        }
        if(textNumber == "1-9")
        {
            Text1_9();
        }
        // "1-10" is compared as a whole string, so it never matches "1-1" and vice versa; the
        // order of these branches does not affect the result.
        if (textNumber == "1-10")
        {
            Text1_10();
        }
        if (textNumber == "1-11")
        {
            Text1_11();
        }
        if (textNumber == "1-12")
        {
            Text1_12();
        }
        if (textNumber == "1-13")
        {
            Text1_13();
        }
        if (textNumber == "1-14")
        {
            Text1_14();
        }
        if (textNumber == "1-15")
        {
            Text1_15();
        }
        if (textNumber == "1-16")
        {
            Text1_16();
        }
        if (textNumber == "1-17")
        {
            Text1_17();
        }
        if (textNumber == "1-18")
        {
            Text1_18();
        }
        if (textNumber == "1-19")
        {
            Text1_19();
        }
        if (textNumber == "1-20")
        {
            Text1_20();
        }
        if (textNumber == "1-21")
        {
            Text1_21();
        }
        if (textNumber == "1-22")
        {
            Text1_22();
        }
        if (textNumber == "1-23")
        {
            Text1_23();
        }
        if (textNumber == "1-24")
        {
            Text1_24();
        }
        if (textNumber == "1-25")
        {
            Text1_25();
        }
        if (textNumber == "1-26")
        {
            Text1_26();
        }
        if (textNumber == "1-27")
        {
            Text1_27();
        }
        if (textNumber == "1-28")
        {
            Text1_28();
        }
        if (textNumber == "1-29")
        {
            Text1_29();
        }
        if (textNumber == "1-30")
        {
            Text1_30();
        }
        if (textNumber == "1-31")
        {
            Text1_31();
        }
        if (textNumber == "1-32")
        {
            Text1_32();
        }
        if (textNumber == "1-33")
        {
            Text1_33();
        }
        if (textNumber == "1-34")
        {
            Text1_34();
        }
    }

    /// <summary>
    /// Pattern shared by every Text1_N. Each language test is a separate if on the PlayerPrefs
    /// "Language" int: 0 writes English, 1 Chinese and 2 Japanese. GetInt returns 0 for a missing
    /// key, so a fresh install gets English, and any other index leaves the text unchanged.
    /// </summary>
    void Text1_1()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Pathfinder 1-1";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "探路者 1-1";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "プローブ 1-1";
            }
            // Unlock check, run only in list mode and only on a title instance. A saved 1 hides
            // the locked backdrop and shows the unlocked one. Any other value, including a missing
            // key read as 0, leaves both backdrops as they were.
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-1") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        // Runs independently of the title branch and writes to the same field, so an instance with
        // both flags set ends up showing this description.
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Clear stage 1-1";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "通关1-1关卡";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ステージ1をクリアする";
            }
        }
    }

    /// <summary>
    /// Same structure as Text1_1 for id "1-2", reading "AchievementGet1-2". Each language string is
    /// a separate literal, so a wording change has to be made in all three branches by hand.
    /// </summary>
    void Text1_2()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Pathfinder 1-2";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "探路者 1-2";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "プローブ 1-2";
            }
            // Only this key is read, so unlocking stage 1-1's entry has no effect on this title's
            // backdrop.
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-2") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Clear stage 1-2";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "通关1-2关卡";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ステージ2をクリアする";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-3"; its unlock key is "AchievementGet1-3".
    /// </summary>
    void Text1_3()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Pathfinder 1-3";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "探路者 1-3";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "プローブ 1-3";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-3") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Clear stage 1-3";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "通关1-3关卡";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ステージ3をクリアする";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-4"; its unlock key is "AchievementGet1-4".
    /// </summary>
    void Text1_4()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Pathfinder 1-4";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "探路者 1-4";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "プローブ 1-4";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-4") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Clear stage 1-4";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "通关1-4关卡";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ステージ4をクリアする";
            }
        }
    }

    /// <summary>
    /// Id "1-5" shows a title numbered 1-1. The number in the displayed text names a stage, but the
    /// unlock key follows this method's own id, here "AchievementGet1-5".
    /// </summary>
    void Text1_5()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Treasure Hunter 1-1";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "宝藏猎人 1-1";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "トレジャーハンター 1-1";
            }
            // Key suffix "1-5" with displayed stage 1-1 is the worked case of id and stage
            // differing; matching them would make this title read another entry's flag.
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-5") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Special items were acquired in level 1-1";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-1关卡中获得了特殊物品";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-1ステージで特殊アイテムを獲得する";
            }
        }
    }

    /// <summary>
    /// Id "1-6", titled for stage 1-2; it reads "AchievementGet1-6".
    /// </summary>
    void Text1_6()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Treasure Hunter 1-2";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "宝藏猎人 1-2";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "トレジャーハンター 1-2";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-6") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Special items were acquired in level 1-2";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-2关卡中获得了特殊物品";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-2ステージで特殊アイテムを獲得する";
            }
        }
    }

    /// <summary>
    /// Id "1-7", titled for stage 1-3; it reads "AchievementGet1-7".
    /// </summary>
    void Text1_7()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Treasure Hunter 1-3";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "宝藏猎人 1-3";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "トレジャーハンター 1-3";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-7") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Special items were acquired in level 1-3";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3关卡中获得了特殊物品";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-3ステージで特殊アイテムを獲得する";
            }
        }
    }

    /// <summary>
    /// Id "1-8", titled for stage 1-4; it reads "AchievementGet1-8".
    /// </summary>
    void Text1_8()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Treasure Hunter 1-4";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "宝藏猎人 1-4";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "トレジャーハンター 1-4";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-8") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Special items were acquired in level 1-4";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-4关卡中获得了特殊物品";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-4ステージで特殊アイテムを獲得する";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-9", whose title carries no stage number; its unlock key is
    /// "AchievementGet1-9".
    /// </summary>
    void Text1_9()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Bye Bun";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "再见了粉毒狗";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "さようなら 粉毒犬";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-9") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        // The description branch never touches the backdrops, so a description instance can leave
        // blackGround and blackGroundGet unassigned.
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Defeat the Bang";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "击败阿邦";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "邦を破る";
            }

        }
    }

    /// <summary>
    /// First of three tiered entries, ids "1-10" to "1-12", with descriptions for 20, 50 and 100
    /// coins. Each tier reads only its own key, so unlocking tier three does not mark tiers one or
    /// two.
    /// </summary>
    void Text1_10()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Coin CollecterⅠ";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "见习金币收集者";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "(見習い)金貨収集者";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-10") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Collect 20 gold pieces in area 1";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在第一区域收集20枚金币";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1エリアに金貨を20枚集める";
            }
        }
    }

    /// <summary>
    /// Middle coin tier, id "1-11", key "AchievementGet1-11". Its description states 50 coins.
    /// </summary>
    void Text1_11()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Coin GathererⅠ";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "见习金币收集家";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "(見習い)金貨収集家";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-11") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Collect 50 gold pieces in area 1";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在第一区域收集50枚金币";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1エリアに金貨を50枚集める";
            }
        }
    }

    /// <summary>
    /// Top coin tier, id "1-12", key "AchievementGet1-12". Its description states 100 coins.
    /// </summary>
    void Text1_12()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Coin TycoonⅠ";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "见习金币收集大亨";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "(見習い)金貨収集の達人";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-12") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Collect 100 gold pieces in area 1";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在第一区域收集100枚金币";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1エリアに金貨を100枚集める";
            }
        }
    }

    /// <summary>
    /// First of three enemy-count tiers, ids "1-13" to "1-15", for 10, 25 and 50 enemies. As with
    /// the coin tiers, each title checks only its own unlock key.
    /// </summary>
    void Text1_13()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Rat TerminatorⅠ";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "捕鼠行家";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ネズミ捕りの名人";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-13") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Destroy 10 enemies in zone 1";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在第一区域内击败10个敌人";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "エリア1で10体の敵を全滅させる";
            }
        }
    }

    /// <summary>
    /// Second enemy tier, id "1-14", description for 25 enemies.
    /// </summary>
    void Text1_14()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Rat TerminatorⅡ";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "灭鼠达人";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ネズミ殺しの達人";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-14") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Destroy 25 enemies in zone 1";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在第一区域内击败25个敌人";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "エリア1で25体の敵を全滅させる";
            }
        }
    }

    /// <summary>
    /// Third enemy tier, id "1-15", description for 50 enemies.
    /// </summary>
    void Text1_15()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Rat TerminatorⅢ";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "鼠灾终结者";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ねずみターミネーター";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-15") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Destroy 50 enemies in zone 1";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在第一区域内击败50个敌人";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "エリア1で50体の敵を全滅させる";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-16", unlock key "AchievementGet1-16". The titles in the three languages are
    /// independent phrases rather than the same stage-numbered pattern.
    /// </summary>
    void Text1_16()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Shoddy Bricks";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "没想到吧";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "なに";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-16") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Hit by a falling step at the 1-1 level";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-1被掉落的台阶砸中";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-1レベルで落下したステップでぶつかった";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-17", unlock key "AchievementGet1-17".
    /// </summary>
    void Text1_17()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Who Needs Flags Anyway";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "不做旗手";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "旗手をしない";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-17") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Level 1-1 without using the save point";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在没有使用存档点的情况下通关1-1关卡";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-1ステージを使用ポイントなしでクリアする";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-18", unlock key "AchievementGet1-18".
    /// </summary>
    void Text1_18()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Big Brain";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "知识份子";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "インテリ";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-18") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In level 1-1, read all the prompt kanban boards";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-1关卡中,看完所有的提示看板";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-1ステージで提示看板を全部見る";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-19". Its descriptions are among the longest here, and how they wrap or
    /// overflow depends on the Text component's layout settings, not on this code.
    /// </summary>
    void Text1_19()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Copy Rat";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "超级模仿秀";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "スーパー模造ショー";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-19") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Mice that mimic your actions in level 1-1 are killed 5 times without ending the current level";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在不结束当前关卡的情况下,在1-1关卡中被模仿你行动的小鼠杀死5次";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "現在のステージを終了しない場合、1-1のステージであなたの行動を真似したマウスに5回殺される";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-20", unlock key "AchievementGet1-20".
    /// </summary>
    void Text1_20()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "The Flag Is a Lie";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "困兽之笼";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "眠獣の檻";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-20") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In level 1-1, you get caught in the bricks and are surrounded";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在关卡1-1中,被砖块困住之后围杀";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ステージ1-1では、ブロックに閉じ込められた後に囲い殺す";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-21", unlock key "AchievementGet1-21". The English title is all capitals,
    /// while the other languages use normal script.
    /// </summary>
    void Text1_21()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "ROCKET LAUNCHER";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "火箭复仇者";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ロケット・アベンジャー";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-21") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Complete your revenge with a rocket launcher for the first time";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "第一次使用火箭发射器完成你的复仇";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "ロケット発射機を使ってあなたの復讐を果たしたのは初めてです";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-22", the first of the stage 1-2 event entries; unlock key
    /// "AchievementGet1-22".
    /// </summary>
    void Text1_22()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Raining Cloud";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "死从天降";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "死は天から降ってくる";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-22") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-2, kill an enemy due to a cloud of rage falling";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-2中,让一名敌人死于愤怒云的掉落";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-2では、敵1人を憤怒雲の落下で死なせる";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-23", unlock key "AchievementGet1-23".
    /// </summary>
    void Text1_23()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Didn't See That Coming";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "飞来横祸";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "とんだ災難";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-23") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-2, hit by signboard";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-2中,被路标看板砸中";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-2では標識看板に当たった";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-24", unlock key "AchievementGet1-24".
    /// </summary>
    void Text1_24()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Deep Ground Bomb";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                // The \" escapes put literal quotation marks inside the displayed Chinese and
                // Japanese titles.
                text.text = "超大号\"快递\"";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "超特大\"宅急送\"";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-24") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-2, he was hit by an oversized remote-controlled missile";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-2中,被特大号遥控导弹砸中";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-2では、特大リモコンミサイルで破壊された";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-25", unlock key "AchievementGet1-25".
    /// </summary>
    void Text1_25()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Oh a Parachu-";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "呀,是降落伞";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "あら、パラシュート";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-25") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-2, death occurs after the parachute explodes while standing in situ";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-2中,站在原地欣赏降落伞的爆炸后死亡";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-2ではパラシュートの爆発を見守った後、死亡した";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-26", unlock key "AchievementGet1-26".
    /// </summary>
    void Text1_26()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Please Get in Lin-";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "请排队买票,谢讠...";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "并んで切符をください、謝讠..";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-26") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-3, use apples to kill the apple orchard ticket collector and other people in line";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,用苹果击杀掉苹果园的检票员,以及排队的其它人";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1−3では,リンゴ園の改札員や,列に並んでいる他の人をリンゴで殺す";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-27", unlock key "AchievementGet1-27".
    /// </summary>
    void Text1_27()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Nobody Hates Cheese";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "这东西应该值点钱";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "これはいくらかの値打ちがある";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-27") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-3, the cheese is sold to Leo the merchant";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,将奶酪出售给商人Leo";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1−3ではチーズを商人のレオに売る";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-28", unlock key "AchievementGet1-28".
    /// </summary>
    void Text1_28()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Scan This!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "强行扫码";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "QRコードの強制走査";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-28") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-3, it is hit by the QR code";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,被二维码击中";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-3では、それはQRコード";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-29", unlock key "AchievementGet1-29".
    /// </summary>
    void Text1_29()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "OK…?";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "破釜沉狐";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "破釜沈狐";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-29") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1 to 3, he sells the pan he just got to Leo";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,将刚拿到的平底锅卖给Leo";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-3では、入手したばかりのフライパンをLeoに売る";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-30", unlock key "AchievementGet1-30".
    /// </summary>
    void Text1_30()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "OK…?";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "破釜沉狐";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "破釜沈狐";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-30") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1 to 3, he sells the pan he just got to Leo";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,将刚拿到的平底锅卖给Leo";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-3では、入手したばかりのフライパンをLeoに売る";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-31", unlock key "AchievementGet1-31".
    /// </summary>
    void Text1_31()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Inside Out";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "反转地球";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "反転地球";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-31") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-3, it reverses the earth's surface and core";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,将地球的表面与核心进行倒转";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1−3では,地球の表面をコアと反転させる";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-32", unlock key "AchievementGet1-32".
    /// </summary>
    void Text1_32()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Blasting Off";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "好讨厌的感觉";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "いやな感じ";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-32") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-3, he and Leo are blasted into the air";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,和Leo一起被击飞上天";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-3ではレオと共に飛ばされる";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-33", unlock key "AchievementGet1-33".
    /// </summary>
    void Text1_33()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "The Great Old One";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "神果降临";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "神の果が降る";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-33") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-3, it conjures something that shouldn't be there";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-3中,召唤了某个不该出现的东西";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1-3ではあるまじきものを召喚する";
            }
        }
    }

    /// <summary>
    /// Entry for id "1-34", the last id TextCheck routes; unlock key "AchievementGet1-34". Any
    /// higher id needs both a new method like this and a new branch in TextCheck.
    /// </summary>
    void Text1_34()
    {
        if (isTitle)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "Gluttony";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "暴饮暴食是不对的";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "暴飲暴食は正しくない";
            }
            if (!isAchievement && PlayerPrefs.GetInt("AchievementGet1-34") == 1)
            {
                blackGround.gameObject.active = false;
                blackGroundGet.gameObject.active = true;
            }
        }
        if (isInformation)
        {
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                text.text = "In 1-4, you see the problem of overeating";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                text.text = "在1-4中,目睹了暴饮暴食的问题所在";
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                text.text = "1−4で暴飲暴食の問題点を目撃した";
            }
        }
    }
}
