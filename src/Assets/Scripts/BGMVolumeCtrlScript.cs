/*
 * Every frame, the AudioSource volume is recomputed from its Awake volume, the adjust factor and
 * the saved settings, so changes never compound.
 */
using UnityEngine;

/// <summary>
/// 背景音乐音量：原始音量 × 调整倍率 × 设定音量，静音时为 0
/// </summary>
public class BGMVolumeCtrlScript : MonoBehaviour
{
    public float adjustVolume = 1f;//调整倍率
    public float originalVolume;//原始音量
    public bool isBGMFadeOut;//淡出
    private AudioSource audioSource;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
        // Captured once, so later writes to audioSource.volume do not change the base. For
        // example, 0.8 × 1 × 0.5 gives 0.4.
        originalVolume = audioSource.volume;
    }

    void Update()
    {
        if (isBGMFadeOut)
        {
            // Lowers the factor by 1 per second and stops at 0, so a fade that starts from 1
            // finishes in one second.
            adjustVolume = Mathf.Max(adjustVolume - 1f * Time.deltaTime, 0f);
        }
        // A stored 0 mutes the music, and so does a missing key, which PlayerPrefs reads as 0.
        if (PlayerPrefs.GetInt("VolumeSilence") == 0)
        {
            audioSource.volume = 0f;
        }
        else
        {
            audioSource.volume = originalVolume * adjustVolume * PlayerPrefs.GetFloat("Volume");
        }
    }
}
