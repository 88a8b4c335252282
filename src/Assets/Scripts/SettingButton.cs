/*
 * Opens and closes the settings panel and runs the exit sequence. Opening freezes time, puts the
 * panel at local x 0, sets IsSettingOpen to 1 and fades in. Closing restores time scale 1, moves
 * the panel to x -500 and sets IsSettingOpen to 0. The exit handlers hide the panel, set BGM_Loop
 * to 2, fade the whole screen and load build index 0 or 1 two seconds later.
 */
using UnityEngine;

public class SettingButton : MonoBehaviour
{
    [SerializeField]
    GameObject settingPanel;
    [SerializeField]
    FadeInOutScript fade;
    [SerializeField]
    FadeInOutScript fadeAll;
    [SerializeField]
    AudioSource ClickButtonSound;
    [SerializeField]
    AudioSource yesButtonSound;
    [SerializeField]
    AudioSource noButtonSound;
    /// <summary>
    /// Nothing here resets it, so once an exit handler sets it the BGM fade in Update runs every
    /// frame until the scene changes.
    /// </summary>
    bool isExit;
    [SerializeField]
    AudioSource[] BGM;

    [SerializeField]
    bool isSettingWinOpen;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isExit)
        {
            try
            {
                // At 3 per second, a source at volume 1 is silent after about a third of a second;
                // the catch swallows the error if BGM holds fewer than two sources.
                BGM[0].volume -= 3f * Time.deltaTime;
                BGM[1].volume -= 3f * Time.deltaTime;
            }
            catch 
            {

            }
        }
        if((Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.JoystickButton6)))
        {
            // The key does nothing in build index 1 or while IsShopingOpen is 1.
            if(!(Application.loadedLevel == 1|| PlayerPrefs.GetInt("IsShopingOpen") == 1))
            {
                // Opening needs a non-zero time scale, so the key cannot open the panel while
                // something else has frozen the game.
                if (isSettingWinOpen == false&&Time.timeScale!=0f)
                {
                    SettingButtonClickGameStage();
                }
                else if (isSettingWinOpen == true )
                {
                    SettingWindowCloseGameStage();
                }
            }
        }
    }

    private void FixedUpdate()
    {
        
    }
    public void SettingButtonClick()
    {
        Time.timeScale = 0f;
        // SettingPanelLanguageText writes English labels only while the object named SettingPanel
        // sits at local x exactly 0.
        settingPanel.transform.localPosition = new Vector3(0f,0f,0f);
        PlayerPrefs.SetInt("IsSettingOpen", 1);
        ClickButtonSound.Play();
        fade.FadeIn2();
        isSettingWinOpen = true;

    }
    public void SettingButtonClickGameStage()
    {
        Time.timeScale = 0f;
        settingPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("IsSettingOpen", 1);
        ClickButtonSound.Play();
        fade.FadeIn2();
        isSettingWinOpen = true;
    }
    public void SettingWindowClose()
    {
        Time.timeScale = 1f;
        settingPanel.transform.localPosition = new Vector3(-500f, 0f, 0f);
        PlayerPrefs.SetInt("IsSettingOpen", 0);
        noButtonSound.Play();
        fade.FadeOut2();
        isSettingWinOpen = false;
    }
    public void SettingWindowCloseGameStage()
    {
        Time.timeScale = 1f;
        settingPanel.transform.localPosition = new Vector3(-500f, 0f, 0f);
        PlayerPrefs.SetInt("IsSettingOpen", 0);
        noButtonSound.Play();
        fade.FadeOut2();
        isSettingWinOpen = false;
    }
    public void ExutButton()
    {
        settingPanel.transform.localPosition = new Vector3(-500f, 0f, 0f);
        PlayerPrefs.SetInt("BGM_Loop", 2);
        isExit = true;
        // Invoke runs on scaled time, so time must run again for the scene load to fire and for
        // the BGM fade to advance.
        Time.timeScale = 1f;
        fadeAll.FadeIn2();
        yesButtonSound.Play();
        Invoke("MainMenuReturn", 2);
    }
    public void ExitButton_FirstScence()
    {
        settingPanel.transform.localPosition = new Vector3(-500f, 0f, 0f);
        PlayerPrefs.SetInt("BGM_Loop", 2);
        isExit = true;
        Time.timeScale = 1f;
        fadeAll.FadeIn2();
        yesButtonSound.Play();
        Invoke("FirstScence", 2);
    }
    void FirstScence()
    {
        Application.LoadLevel(0);
    }
    public void MoveToExit()
    {
        settingPanel.transform.localPosition = new Vector3(-500f, 0f, 0f);
        PlayerPrefs.SetInt("BGM_Loop", 2);
        isExit = true;
        Time.timeScale = 1f;
        fadeAll.FadeIn2();
        Invoke("MainMenuReturn", 2);
    }
    void MainMenuReturn()
    {
        Application.LoadLevel(1);

    }

}
