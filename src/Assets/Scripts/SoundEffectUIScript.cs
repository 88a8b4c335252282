using UnityEngine;

public class SoundEffectUIScript : MonoBehaviour
{
    [SerializeField]
    UnityEngine.UI.Slider slider;
    [SerializeField]
    UnityEngine.UI.Toggle toggle;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void SetSoundEffect()
    {
        PlayerPrefs.SetFloat("SoundEffect", slider.value);
    }
    public void SetSoundEffectSilence()
    {
        if(toggle.isOn == true)        
        {
            PlayerPrefs.SetInt("SoundSilence", 0);
        }
        else if(toggle.isOn==false)
        {
            PlayerPrefs.SetInt("SoundSilence", 1);

        }
    }
}
