/*
 * Toggles a stored "Language" setting between 0 and 1 from button handlers; each press rewrites
 * the PlayerPrefs value, then plays the assigned AudioSource.
 */
using UnityEngine;

public class LanguageButtonSelect : MonoBehaviour
{
    [SerializeField] private AudioSource audio;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void LanguageButtonL()
    {
        // An unset key reads as 0, so the first press stores 1; a stored 2 also becomes 1, while
        // values outside 0 to 2 stay unchanged.
        if(PlayerPrefs.GetInt("Language") == 0)
        {
            PlayerPrefs.SetInt("Language", 1);
        }
        else if(PlayerPrefs.GetInt("Language") == 2)
        {
            PlayerPrefs.SetInt("Language", 1);
        }
        else if(PlayerPrefs.GetInt("Language") == 1)
        {
            PlayerPrefs.SetInt("Language", 0);
        }
        // Plays even when no value changed.
        audio.Play();
    }

    public void LanguageButtonR()
    {
        // Same mapping as the left button: 0 becomes 1, 1 becomes 0, 2 becomes 1.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            PlayerPrefs.SetInt("Language", 1);
        }
        else if (PlayerPrefs.GetInt("Language") == 1)
        {
            PlayerPrefs.SetInt("Language", 0);
        }
        else if (PlayerPrefs.GetInt("Language") == 2)
        {
            PlayerPrefs.SetInt("Language", 1);
        }
        audio.Play();
    }
}
