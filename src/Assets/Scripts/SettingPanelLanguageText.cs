/*
 * Sets the settings panel's labels each frame from the Language preference. Start finds the panel
 * by the name SettingPanel and clears IsSettingOpen. Update writes English only while that panel
 * sits at local x exactly 0. After that, Language 1 or 2 overwrites the labels with Chinese or
 * Japanese wherever the panel is.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingPanelLanguageText : MonoBehaviour
{
    [SerializeField]
    Text textVolume1;
    [SerializeField]
    Text textVolume2;
    [SerializeField]
    Text SoundEffect1;
    [SerializeField]
    Text SoundEffect2;
    [SerializeField]
    Text Language1;
    [SerializeField]
    Text Language2;
    [SerializeField]
    GameObject openationWin;
    [SerializeField]
    float transformPositionX;
    void Start()
    {
        // This runs before any open, so IsSettingOpen starts at 0 in each scene that holds this
        // script.
        openationWin = GameObject.Find("SettingPanel");
        PlayerPrefs.SetInt("IsSettingOpen", 0);
    }

    
    void Update()
    {
        transformPositionX = transform.localPosition.x;
        if (openationWin.GetComponent<RectTransform>().localPosition.x == 0)
        {
            textVolume1.text = "BGM volume";
            textVolume2.text = "  Mute";
            SoundEffect1.text = "SE  volume";
            SoundEffect2.text = "  Mute";
            Language1.text = "Language";
            Language2.text = "English";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            textVolume1.text = "背景音乐";
            textVolume2.text = "  静音";
            SoundEffect1.text = "   音效";
            SoundEffect2.text = "  静音";
            Language1.text = "   语言";
            Language2.text = "简体中文";

        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            textVolume1.text = "おんりょう";
            textVolume2.text = "せいおん";
            SoundEffect1.text = "サウンド";
            SoundEffect2.text = "せいおん";
            Language1.text = "げんご";
            Language2.text = "にほんご";

        }

    }
}
