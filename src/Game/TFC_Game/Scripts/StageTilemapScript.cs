/*
 * Drives the stage-select map. Start unlocks each next stage whose predecessor is marked cleared
 * in PlayerPrefs. Update turns a mouse click into a grid cell, and a matching unlocked cell fills
 * in stageNumber, the title text, marker tile and preview picture, and sets a target for the
 * scrolling content. Every frame Update also eases the two menu bars in or out according to
 * isWinShow, and eases the content toward TargetPosition. EnterStage fades and, a second later,
 * StartStage resets that stage's PlayerPrefs keys and loads its scene; CancelButton closes the
 * panel.
 */
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

public class StageTilemapScript : MonoBehaviour
{
    public Tilemap tilemap;
    /// <summary>
    /// Overlay tilemap that holds the single selection marker; it is shown when a stage is picked
    /// and hidden by CancelButton.
    /// </summary>
    public Tilemap selectDotMap;
    /// <summary>
    /// Only index 0 is read, as the marker tile placed on the clicked cell.
    /// </summary>
    public TileBase[] dotButton;

    /// <summary>
    /// Converts the clicked world point to the integer cell that Update compares against each
    /// stage's coordinates.
    /// </summary>
    public Grid grid;

    [SerializeField]
    GameObject content;
    [SerializeField]
    GameObject menuDBar1;
    [SerializeField]
    GameObject menuRBar2;
    /// <summary>
    /// Horizontal and vertical easing flags for content. Each is cleared on its own once that axis
    /// is within 1 unit of TargetPosition, so one axis can finish before the other.
    /// </summary>
    [SerializeField]
    bool isMoveW;
    [SerializeField]
    bool isMoveH;
    /// <summary>
    /// True while the stage panel is open. Update slides the bars in while it is set and out while
    /// it is clear, and CancelButton acts only when it is set.
    /// </summary>
    [SerializeField]
    bool isWinShow;
    /// <summary>
    /// Local-position destination for content, set per stage on click and consumed by the
    /// isMoveW/isMoveH easing.
    /// </summary>
    Vector3 TargetPosition;
    [SerializeField]
    ScrollRect scrollRect;

    public FadeInOutScript fade;
    public FadeInOutScript fadeXA;
    /// <summary>
    /// Stage label chosen by the last valid click and read by StartStage. Before any click it is
    /// null, so StartStage matches no branch and loads nothing.
    /// </summary>
    string stageNumber;
    [SerializeField]
    AudioSource yseSound;
    [SerializeField]
    AudioSource noSound;
    [SerializeField]
    AudioSource clickSound;

    [SerializeField]
    GameObject[] stageInformation;
    [SerializeField]
    GameObject shopWin;
    [SerializeField]
    GameObject achievementWin;
    [SerializeField]
    GameObject equipmentWin;
    [SerializeField]
    GameObject setWin;

    [SerializeField]
    Text stageText;
    [SerializeField]
    StageInformationTextScript stageInformationtext;
    /// <summary>
    /// The click branches switch on indices 0 through 5, so at least six entries are required; the
    /// secret stage and stage 1-1 both use picture 0.
    /// </summary>
    [SerializeField]
    GameObject[] stagePicture;
    [SerializeField]
    GameObject yseButtonObj;

    // Start is called before the first frame update
    void Start()
    {
        // Chains unlocks: a cleared stage 1-i flags 1-(i+1) as shown. For example, StageClear1-3
        // == 1 sets StageRoadShow1-4 = 1, which opens both the (-1,0) and (2,0) cells in Update.
        // Only i = 1 to 4 are checked, so this can set the flags for 1-2 through 1-5, and it never
        // clears a flag.
        for (int i = 1; i <= 4; i++)
        {
            if (PlayerPrefs.GetInt("StageClear1-" + i) == 1)
            {
                PlayerPrefs.SetInt("StageRoadShow1-" + (i + 1), 1);
            }
        }
    }
    /// <summary>
    /// Plays the confirm sound and the fade, then runs StartStage one second later by name through
    /// Invoke, so renaming StartStage silently stops the scene load.
    /// </summary>
    public void EnterStage()
    {
        fade.FadeIn2();
        yseSound.Play();
        Invoke("StartStage", 1);
    }
    /// <summary>
    /// Each branch zeroes the stage-specific PlayerPrefs keys listed in it and sets BGM_Loop and
    /// isStagePlaying to 0, then loads that stage's build index. The label 1-4 resets keys prefixed
    /// 1-6 and loads scene 8, while 1-4.1 resets key 1-4 and loads scene 5.
    /// </summary>
    public void StartStage()
    {
        if (stageNumber == "1-1")
        {
            PlayerPrefs.SetInt("1-1", 0);
            PlayerPrefs.SetInt("BGM_Loop", 0);
            PlayerPrefs.SetInt("SupperBlackMouseAttack1-1", 0);
            PlayerPrefs.SetInt("isStagePlaying", 0);
            Application.LoadLevel(2);
        }
        if (stageNumber == "1-2")
        {
            PlayerPrefs.SetInt("1-2", 0);
            PlayerPrefs.SetInt("BGM_Loop", 0);
            PlayerPrefs.SetInt("isStagePlaying", 0);
            Application.LoadLevel(3);
        }
        if (stageNumber == "1-3")
        {
            PlayerPrefs.SetInt("1-3", 0);
            PlayerPrefs.SetInt("BGM_Loop", 0);
            PlayerPrefs.SetInt("isStagePlaying", 0);
            PlayerPrefs.SetInt("1-3LeoRead1", 0);
            PlayerPrefs.SetInt("1-3LeoRead2",0);
            Application.LoadLevel(4);
        }
        if (stageNumber == "1-4")
        {
            PlayerPrefs.SetInt("BGM_Loop", 0);
            PlayerPrefs.SetInt("1-6", 0);
            PlayerPrefs.SetInt("1-6LeoRead", 0);
            PlayerPrefs.SetInt("1-6TLeoRead", 0);
            PlayerPrefs.SetInt("isStagePlaying", 0);
            Application.LoadLevel(8);
        }
        if (stageNumber == "1-4.1")
        {
            PlayerPrefs.SetInt("1-4", 0);
            PlayerPrefs.SetInt("BGM_Loop", 0);
            PlayerPrefs.SetInt("isStagePlaying", 0);
            Application.LoadLevel(5);
        }        
        if (stageNumber == "1-5")
        {
            PlayerPrefs.SetInt("1-5", 0);
            PlayerPrefs.SetInt("BGM_Loop", 0);
            PlayerPrefs.SetInt("BangTalkBoxPart1", 0);
            PlayerPrefs.SetInt("BangTalkBoxPart2", 0);
            PlayerPrefs.SetInt("BangTalkBoxPart3", 0);
            PlayerPrefs.SetInt("isStagePlaying", 0);
            Application.LoadLevel(7);
        }

        // The secret stage resets only isStagePlaying and leaves BGM_Loop unchanged before loading
        // scene 11.
        if (stageNumber == "1-R")
        {
            PlayerPrefs.SetInt("isStagePlaying", 0);
            Application.LoadLevel(11);
        }
    }
    /// <summary>
    /// Closes the stage panel: clearing isWinShow makes Update slide the bars back out, and
    /// scrolling is re-enabled. The content stays where the last easing left it, and the guard
    /// keeps repeated presses from replaying the sound and fade.
    /// </summary>
    public void CancelButton()
    {
        if (isWinShow)
        {
            isWinShow = false;
            noSound.Play();
            scrollRect.enabled = true;
            fadeXA.FadeOut2();
            selectDotMap.gameObject.active = false;
        }
    }
    /// <summary>
    /// Hides every stage information panel, while the click branches only ever show index 0.
    /// </summary>
    void CancelStageInformation()
    {
        for (int i = 0; i < stageInformation.Length; i++)
        {
            stageInformation[i].active = false;
        }
    }
    /// <summary>
    /// Clears all seven cells that can hold a marker, so exactly one marker remains after a click
    /// sets its own cell. These coordinates must match the cells tested in Update.
    /// </summary>
    void DeleteSelectDot()
    {
        selectDotMap.SetTile(new Vector3Int(-5, 1, 0), null);
        selectDotMap.SetTile(new Vector3Int(-3, 1, 0), null);
        selectDotMap.SetTile(new Vector3Int(-3, 0, 0), null);
        selectDotMap.SetTile(new Vector3Int(-1, 0, 0), null);
        selectDotMap.SetTile(new Vector3Int(2, 0, 0), null);
        selectDotMap.SetTile(new Vector3Int(5, 0, 0), null);
        selectDotMap.SetTile(new Vector3Int(7, -6, 0), null);
    }

    // Update is called once per frame
    void Update()
    {
        // Clicks are ignored while the equipment or achievement window sits at local origin, the
        // shop window is active, or the settings window has a local x of 0 or more.
        if (Input.GetMouseButtonDown(0) && equipmentWin.GetComponent<RectTransform>().localPosition!=new Vector3(0,0,0) && achievementWin.GetComponent<RectTransform>().localPosition != new Vector3(0, 0, 0) && !shopWin.active && setWin.transform.localPosition.x<0)
        {                
            // The cursor is converted to world space and then to a grid cell, which each branch
            // below compares to its stage's fixed cell.
            Vector3 cursorPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector3Int gridPosition = grid.WorldToCell(cursorPos);
            // The secret stage cell has no unlock check and is always selectable, like stage 1-1
            // below.
            if(gridPosition == new Vector3Int(7, -6, 0))
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                TargetPosition = new Vector3(-240, 187, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNumber = "1-R";
                // Language 0 selects the English title and 1 the other text; any other stored
                // value leaves the previous title in place.
                if (PlayerPrefs.GetInt("Language")== 0)
                {
                    stageText.text = "Secret stage(in progress) ";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    stageText.text = "正在施工的试练关卡……";
                }
                // The information text component is handed the same label that StartStage will
                // later match on.
                stageInformationtext.stageNumber = "1-R";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active=true;
                DeleteSelectDot();
                selectDotMap.SetTile(new Vector3Int(7, -6, 0), dotButton[0]);
                for (int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[0].active = true;
                yseButtonObj.active = true;
            }
            if (gridPosition == new Vector3Int(-5, 1, 0))
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                TargetPosition = new Vector3(62, -13, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNumber = "1-1";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    stageText.text = "Rats!";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    stageText.text = "鼠道难";
                }
                stageInformationtext.stageNumber = "1-1";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active = true;
                DeleteSelectDot();
                selectDotMap.SetTile(new Vector3Int(-5, 1, 0), dotButton[0]);
                for (int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[0].active = true;
                yseButtonObj.active = true;
            }
            // Later stages need their StageRoadShow flag, which Start sets once the previous stage
            // is cleared.
            if (gridPosition == new Vector3Int(-3, 1, 0)&& PlayerPrefs.GetInt("StageRoadShow1-2")==1)
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                TargetPosition = new Vector3(-2, -13, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNumber = "1-2";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    stageText.text = "Head in the clouds and outfoxed";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    stageText.text = "云里雾里 狐里狐途";
                }
                stageInformationtext.stageNumber = "1-2";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active = true;
                DeleteSelectDot();
                selectDotMap.SetTile(new Vector3Int(-3, 1, 0), dotButton[0]);
                for (int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[1].active = true;
                yseButtonObj.active = true;
            }
            if (gridPosition == new Vector3Int(-3, 0, 0) && PlayerPrefs.GetInt("StageRoadShow1-3") == 1)
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                TargetPosition = new Vector3(-2, 23, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNumber = "1-3";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    stageText.text = "An apple a day keeps the doctor away";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    stageText.text = "一天一苹果 医生远离我";
                }
                stageInformationtext.stageNumber = "1-3";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active = true;
                DeleteSelectDot();
                selectDotMap.SetTile(new Vector3Int(-3, 0, 0), dotButton[0]);
                for (int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[2].active = true;
                yseButtonObj.active = true;
            }
            if (gridPosition == new Vector3Int(-1, 0, 0) && PlayerPrefs.GetInt("StageRoadShow1-4") == 1)
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                TargetPosition = new Vector3(-66, 23, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNumber = "1-4";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    stageText.text = "Do Ratoids Dream of Electric Cheese?";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    stageText.text = "仿生鼠会梦见电子奶酪吗";
                }
                stageInformationtext.stageNumber = "1-4";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active = true;
                DeleteSelectDot();
                selectDotMap.SetTile(new Vector3Int(-1, 0, 0), dotButton[0]);
                for (int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[3].active = true;
                yseButtonObj.active = true;
            }
            // This cell reuses the StageRoadShow1-4 flag, so it unlocks together with the (-1,0)
            // stage and selects the label 1-4.1.
            if (gridPosition == new Vector3Int(2, 0, 0) && PlayerPrefs.GetInt("StageRoadShow1-4") == 1)
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                TargetPosition = new Vector3(-194, 23, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNumber = "1-4.1";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    stageText.text = "It Takes Two";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    stageText.text = "双人成行";
                }
                stageInformationtext.stageNumber = "1-4.1";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active = true;
                DeleteSelectDot();
                yseButtonObj.active = true;
                selectDotMap.SetTile(new Vector3Int(2, 0, 0), dotButton[0]);
                for (int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[4].active = true;
            }
            if (gridPosition == new Vector3Int(5, 0, 0) && PlayerPrefs.GetInt("StageRoadShow1-5") == 1)
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                TargetPosition = new Vector3(-240, 23, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNumber = "1-5";
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    stageText.text = "Fight!! With that pink barking dog";
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    stageText.text = "激斗！！粉毒狗";
                }
                stageInformationtext.stageNumber = "1-5";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active = true;
                DeleteSelectDot();
                yseButtonObj.active = true;
                selectDotMap.SetTile(new Vector3Int(5, 0, 0), dotButton[0]);
                for (int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[5].active = true;
            }
            // Logs the clicked cell on every accepted click, including cells that match no stage.
            print(gridPosition);
        }
        if (isWinShow)
        {
            // Eases the bottom bar up to y = -112, covering distance * 5 * deltaTime each frame.
            // For example, from -176 with deltaTime 0.02 the step is 64 * 0.1 = 6.4, reaching
            // -169.6. The next check snaps the bar to -112 once it reaches or passes that value.
            if (menuDBar1.transform.localPosition.y < -112)
            {
                menuDBar1.transform.localPosition = new Vector3(menuDBar1.transform.localPosition.x, menuDBar1.transform.localPosition.y + Mathf.Abs(menuDBar1.transform.localPosition.y - (-112)) * 5*Time.deltaTime, 0); 
            }
            if (menuDBar1.transform.localPosition.y >= -112)
            {
                menuDBar1.transform.localPosition = new Vector3(menuDBar1.transform.localPosition.x, -112, 0);
            }
            // The right bar eases the same way down to x = 112.
            if (menuRBar2.transform.localPosition.x > 112)
            {
                menuRBar2.transform.localPosition = new Vector3(menuRBar2.transform.localPosition.x - Mathf.Abs(menuRBar2.transform.localPosition.x - 112) * 5 * Time.deltaTime, menuRBar2.transform.localPosition.y , 0);
            }
            if (menuRBar2.transform.localPosition.x <= 112)
            {
                menuRBar2.transform.localPosition = new Vector3(112, menuRBar2.transform.localPosition.y, 0);
            }               
        }
        else if(!isWinShow)
        {
            // While the panel is closed, both bars ease back to their hidden positions, y = -176
            // and x = 380, with the same rate and snapping.
            if (menuDBar1.transform.localPosition.y > -176)
            {
                menuDBar1.transform.localPosition = new Vector3(menuDBar1.transform.localPosition.x, menuDBar1.transform.localPosition.y - Mathf.Abs(menuDBar1.transform.localPosition.y - (-176)) * 5 * Time.deltaTime, 0);
            }
            if (menuDBar1.transform.localPosition.y <= -176)
            {
                menuDBar1.transform.localPosition = new Vector3(menuDBar1.transform.localPosition.x, -176, 0);
            }
            if (menuRBar2.transform.localPosition.x < 380)
            {
                menuRBar2.transform.localPosition = new Vector3(menuRBar2.transform.localPosition.x + Mathf.Abs(menuRBar2.transform.localPosition.x - 380) * 5 * Time.deltaTime, menuRBar2.transform.localPosition.y, 0);
            }
            if (menuRBar2.transform.localPosition.x >= 380)
            {
                menuRBar2.transform.localPosition = new Vector3(380, menuRBar2.transform.localPosition.y, 0);
            }
        }
        // Moves content x toward TargetPosition.x by 5 * deltaTime of the remaining gap each
        // frame.
        if (isMoveW)
        {
            if (content.transform.localPosition.x < TargetPosition.x)
            {
                content.transform.localPosition = new Vector3(content.transform.localPosition.x + Mathf.Abs(content.transform.localPosition.x - TargetPosition.x) * 5 * Time.deltaTime, content.transform.localPosition.y, 0);
            }
            else if (content.transform.localPosition.x > TargetPosition.x)
            {
                content.transform.localPosition = new Vector3(content.transform.localPosition.x - Mathf.Abs(content.transform.localPosition.x - TargetPosition.x) * 5 * Time.deltaTime, content.transform.localPosition.y, 0);
            }
            // The proportional step only shrinks the gap and never closes it, so this snap within
            // 1 unit ends the move and clears isMoveW. For example, a gap of 40 with deltaTime
            // 0.02 falls to 36, then 32.4, and so on until it is under 1.
            if (Mathf.Abs(content.transform.localPosition.x - TargetPosition.x) <= 1)
            {
                content.transform.localPosition = new Vector3(TargetPosition.x, content.transform.localPosition.y, 0);
                isMoveW = false;
            }
        }
        // Same easing for y, finishing independently through isMoveH.
        if (isMoveH)
        {
            if (content.transform.localPosition.y < TargetPosition.y)
            {
                content.transform.localPosition = new Vector3(content.transform.localPosition.x, content.transform.localPosition.y + Mathf.Abs(content.transform.localPosition.y - TargetPosition.y) * 5 * Time.deltaTime, 0);
            }
            else if (content.transform.localPosition.y > TargetPosition.y)
            {
                content.transform.localPosition = new Vector3(content.transform.localPosition.x, content.transform.localPosition.y - Mathf.Abs(content.transform.localPosition.y - TargetPosition.y) * 5 * Time.deltaTime, 0);
            }
            if (Mathf.Abs(content.transform.localPosition.y - TargetPosition.y) <= 1)
            {
                content.transform.localPosition = new Vector3(content.transform.localPosition.x, TargetPosition.y, 0);
                isMoveH = false;
            }
        }
    }

    void ContentMove(Vector3 TargetPosition)
    {

    }
}
