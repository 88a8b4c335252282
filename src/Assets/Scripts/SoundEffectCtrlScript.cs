/*
 * Applies the saved sound-effect settings to this object's AudioSource, and pauses that source
 * while the "SettingPanel" object sits at local x 0. Awake sets the starting volume from
 * "SoundSilence": 0 mutes, and 1 scales the original volume by "SoundEffect". Update re-applies
 * these settings each frame while the panel is at x 0, optionally multiplied by a fade factor that
 * rises toward 1. For non-UI sources, AudioPause pauses playback at x 0 and resumes it once x
 * drops below 0.
 */
using UnityEngine;

public class SoundEffectCtrlScript : MonoBehaviour
{
    [SerializeField]
    AudioSource audio;
    [SerializeField]
    GameObject openationWin;
    float originalVolume;
    bool isAudioPlay;
    [SerializeField]
    bool isUI;
    [SerializeField]
    bool isFadeIn;
    [SerializeField]
    float fadeFouce;
    [SerializeField]
    float fadeInSpeed = 1f;
    void Awake()
    {
        audio = transform.GetComponent<AudioSource>();
        openationWin = GameObject.Find("SettingPanel");
        // The inspector volume is kept, so repeated scaling starts from it and never compounds.
        originalVolume = audio.volume;
        if (PlayerPrefs.GetInt("SoundSilence") == 0f)
        {
            audio.volume = 0;
        }
        else if (PlayerPrefs.GetInt("SoundSilence") == 1f)
        {
            audio.volume = originalVolume * PlayerPrefs.GetFloat("SoundEffect");

        }
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        try
        {
            if (openationWin.GetComponent<RectTransform>().localPosition.x == 0f)
            {
                if (PlayerPrefs.GetInt("SoundSilence") == 0f)
                {
                    audio.volume = 0f;
                }
                else if (PlayerPrefs.GetInt("SoundSilence") == 1f)
                {
                    if (isFadeIn == false)
                    {
                        audio.volume = originalVolume * PlayerPrefs.GetFloat("SoundEffect");

                    }
                    else if (isFadeIn == true)
                    {
                        // For example, originalVolume 0.8, SoundEffect 0.5 and fadeFouce 0.25 give
                        // 0.1.
                        audio.volume = originalVolume * PlayerPrefs.GetFloat("SoundEffect") * fadeFouce;
                    }
                }
            }
        }
        catch
        {

        }
        if (isFadeIn == true && fadeFouce < 1f)
        {
            // The check comes before the add, so the last step can carry fadeFouce slightly above
            // 1.
            fadeFouce += fadeInSpeed * Time.deltaTime;
        }

        if (!isUI)
        {
           AudioPause();
        }
        
        
    }
    void AudioPause()
    {
        if (openationWin.transform.localPosition.x == 0 && audio.isPlaying == true)
        {
            // The flag marks clips that this method paused, so that only those clips are restarted
            // below.
            isAudioPlay = true;
            audio.Pause();
        }
        else if (openationWin.transform.localPosition.x < 0 && isAudioPlay == true)
        {
            isAudioPlay = false;
            audio.Play();
        }
    }

}
