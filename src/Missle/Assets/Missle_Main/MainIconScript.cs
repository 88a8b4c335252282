/*
 * Moves a menu cursor among three entries and triggers the chosen one. Every frame, position (0 to
 * 2) sets the cursor's y from tarPosition and picks each selectButton's sprite, and the down and
 * up keys step it with wrap-around. The action key runs the main-menu command in mode 0; in mode 1
 * it clicks the matching save-slot button and then locks this cursor and the other cursors. Delete
 * in mode 1 opens deleteDataScript for the current slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainIconScript : MonoBehaviour
{
    [SerializeField]
    private int position;//第幾位項
    [SerializeField]
    private float[] tarPosition;//指標選擇
    [SerializeField]
    private int mode;//模式選擇
    [SerializeField]
    private ExitGameScript exitGameScript;
    [SerializeField]
    private SettingButton settingButton;
    [SerializeField]
    private NewGameGroupScript newGameGroupScript;
    [SerializeField]
    private AudioSource clickSource;
    [SerializeField]
    private NewGameButtonScript[] newGameButtonScript;
    [SerializeField]
    private MainIconScript[] mainIconScript;
    [SerializeField]
    private DeleteDataScript deleteDataScript;
    [SerializeField]
    private Image[] selectButton;
    [SerializeField]
    private Sprite[] selectButtonSprite;
    /// <summary>
    /// Gates key handling; it is cleared after a slot is chosen or the delete panel opens, and this
    /// class never sets it back.
    /// </summary>
    public bool isUse = true;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Each button shows its selected sprite only at its own position: button 0 uses 4 versus
        // 3, button 1 uses 7 versus 6, button 2 uses 1 versus 0. The try swallows any error, so a
        // cursor without these buttons or sprites still moves.
        if(position == 0)
        {
            this.transform.localPosition = new Vector3(this.transform.localPosition.x, tarPosition[0], this.transform.localPosition.z);
            try
            {
                selectButton[0].GetComponent<Image>().sprite = selectButtonSprite[4];
                selectButton[1].GetComponent<Image>().sprite = selectButtonSprite[6];
                selectButton[2].GetComponent<Image>().sprite = selectButtonSprite[0];
            }
            catch
            {
            }
        }
        if (position == 1)
        {
            this.transform.localPosition = new Vector3(this.transform.localPosition.x, tarPosition[1], this.transform.localPosition.z);
            try
            {
                selectButton[0].GetComponent<Image>().sprite = selectButtonSprite[3];
                selectButton[1].GetComponent<Image>().sprite = selectButtonSprite[7];
                selectButton[2].GetComponent<Image>().sprite = selectButtonSprite[0];
            }
            catch
            {
            }
        }
        if (position == 2)
        {
            this.transform.localPosition = new Vector3(this.transform.localPosition.x, tarPosition[2], this.transform.localPosition.z);
            try
            {
                selectButton[0].GetComponent<Image>().sprite = selectButtonSprite[3];
                selectButton[1].GetComponent<Image>().sprite = selectButtonSprite[6];
                selectButton[2].GetComponent<Image>().sprite = selectButtonSprite[1];
            }
            catch
            {
            }
        }
        // Navigation and action keys wait while the game is paused (timeScale 0) or isUse is off;
        // the Delete check further down looks only at isUse.
        if (Time.timeScale != 0 && isUse)
        {
            if (Input.GetKeyDown(InputControllerScript.DuckKeyCode))//按下蹲下鍵
            {
                // Down wraps from 2 to 0; the up key below wraps from 0 to 2.
                if (position == 0)
                {
                    position = 1;
                }
                else if (position == 1)
                {
                    position = 2;
                }
                else if (position == 2)
                {
                    position = 0;
                }
                clickSource.Play();
            }
            if (Input.GetKeyDown(InputControllerScript.UpKeyCode))//按下上升鍵
            {
                if (position == 0)
                {
                    position = 2;
                }
                else if (position == 1)
                {
                    position = 0;
                }
                else if (position == 2)
                {
                    position = 1;
                }
                clickSource.Play();
            }
            // Enter and the joystick button act like the action key; the joystick button is read
            // with GetKey, so it repeats on every frame it is held.
            if (Input.GetKeyDown(InputControllerScript.ActionKeyCode) || Input.GetKeyDown(KeyCode.Return) || Input.GetKey(KeyCode.Joystick1Button2))//按下行動鍵
            {
                if (mode == 0)//如果是大主畫面
                {
                    
                    if (position == 2)
                    {
                        exitGameScript.ExitGame();
                    }
                    if (position == 1)
                    {
                        settingButton.SettingButtonClick();
                    }
                    if (position == 0)
                    {
                        newGameGroupScript.NewGamePanelShow();
                    }
                }
                else if (mode == 1)//如果是遊戲存檔創建畫面
                {
                    if (position == 2)
                    {
                        newGameButtonScript[2].ButtonClick();
                    }
                    if (position == 1)
                    {
                        newGameButtonScript[1].ButtonClick();
                    }
                    if (position == 0)
                    {
                        newGameButtonScript[0].ButtonClick();
                    }
                    // Once a slot button is clicked, this cursor, the two cursors in
                    // mainIconScript and newGameGroupScript all stop handling input.
                    isUse = false;
                    mainIconScript[0].enabled = false;
                    mainIconScript[1].enabled = false;
                    newGameGroupScript.enabled = false;
                }
            }
        }
        if (mode == 1)//如果是遊戲存檔創建畫面
        {
            if (Input.GetKeyDown(KeyCode.Delete) && isUse)//如果按下刪除鍵
            {
                // Locks the cursor and passes position to the delete panel as the slot index, 0 to
                // 2.
                isUse = false;
                deleteDataScript.gameObject.active = true;
                deleteDataScript.SetDataNumber(position);
            }
        }
    }
}
