/*
 * Prepares the title scene from saved PlayerPrefs. Until the city scene is cleared, it disables
 * the first two menu buttons and shows the first part group with the global volume. After that, it
 * switches to the second part group with a 32 PPU, 960x540 pixel perfect camera. While the
 * initialization key is not 1, it writes default audio, language and outfit values and sets a
 * 960x540 fullscreen resolution. Every frame it prints the screen size and lets the N, E and K
 * keys held together restore that resolution.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;
using UnityEngine.UI;

public class InitializationScript : MonoBehaviour
{
    [SerializeField]
    GameObject[] menuButton;
    [SerializeField]
    GameObject[] partGroup;
    [SerializeField]
    PixelPerfectCamera pixelPerfectCamera;
    [SerializeField]
    GameObject globalVolume;
    [SerializeField]
    Text[] texts;
    // Start is called before the first frame update
    void Start()
    {
        // Stores 0 in IsSettingOpen on every start.
        PlayerPrefs.SetInt("IsSettingOpen",0);
        //开局存档，则首页处于大厅，而是主菜单响应
        if (PlayerPrefs.GetInt("CitySceneClear") != 1)
        {
            // GetInt returns 0 for a missing key, so a fresh save also lands here. The buttons
            // stop taking clicks and are drawn at half alpha to look disabled.
            menuButton[0].GetComponent<Image>().raycastTarget = false;
            menuButton[0].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            menuButton[1].GetComponent<Image>().raycastTarget = false;
            menuButton[1].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            partGroup[0].active = true;
            partGroup[1].active = false;
            globalVolume.active = true;
        }
        else
        {
            // These values only apply on a cleared save; the other branch leaves the camera as set
            // in the scene.
            pixelPerfectCamera.assetsPPU = 32;
            pixelPerfectCamera.refResolutionX = 960;
            pixelPerfectCamera.refResolutionY = 540;
            partGroup[0].active = false;
            partGroup[1].active = true;
        }
        //首次开局初始化设置
        if (PlayerPrefs.GetInt("initialization") != 1)
        {
            //背景声音
            PlayerPrefs.SetFloat("Volume", 1);
            //背景声音静音切换
            PlayerPrefs.SetInt("VolumeSilence", 1);
            //特殊音效声音
            PlayerPrefs.SetFloat("SoundEffect", 1);
            //特殊音效静音切换
            PlayerPrefs.SetInt("SoundSilence", 1);
            //语言初始化
            PlayerPrefs.SetInt("Language", 1);

            //nell服饰初始化
            PlayerPrefs.SetInt("nellClotherGroup", -1);
            //此处是选择默认的衣服，-1为没有的，这是最原始的样子
            PlayerPrefs.SetInt("nellClotherNumber", -1);
            //nell脸
            PlayerPrefs.SetInt("nellFaceGroup", -1);
            PlayerPrefs.SetInt("nellFaceNumber", -1);
            //nell帽子
            PlayerPrefs.SetInt("nellHatGroup", -1);
            PlayerPrefs.SetInt("nellHatNumber", -1);
            //nell周围装饰
            PlayerPrefs.SetInt("nellPendantsGroup", -1);
            PlayerPrefs.SetInt("nellPendantsNumber", -1);
            //nell脸部饰品
            PlayerPrefs.SetInt("nellFaceOrnamentGroup", -1);
            PlayerPrefs.SetInt("nellFaceOrnamentNumber", -1);
            //nell披风
            PlayerPrefs.SetInt("nellCapeGroup", -1);
            PlayerPrefs.SetInt("nellCapeNumber", -1);
            //nell裤子
            PlayerPrefs.SetInt("nellTrousersGroup", -1);
            PlayerPrefs.SetInt("nellTrousersNumber", -1);
            //nell鞋子
            PlayerPrefs.SetInt("nellShoesGroup", -1);
            PlayerPrefs.SetInt("nellShoesNumber", -1);
            //设置分辨率
            Screen.SetResolution(960, 540, true);
        }
    }

    /// <summary>
    /// This method has no body, so calling it changes nothing.
    /// </summary>
    public void Initialization()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The texts are refreshed every frame, so they follow any later resolution change.
        texts[0].text = Screen.width + "宽";
        texts[1].text = Screen.height + "高";
        // GetKey is true while a key is held, so all three keys must be down in the same frame.
        // The reset repeats every frame for as long as they stay down.
        if (Input.GetKey(KeyCode.N) && Input.GetKey(KeyCode.E) && Input.GetKey(KeyCode.K))
        {
            Screen.SetResolution(960, 540, true);
        }
    }
}
