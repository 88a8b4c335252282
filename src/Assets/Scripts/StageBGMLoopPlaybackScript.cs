/*
 * Keeps one music player alive across stage scenes, coordinated through the BGM_Loop preference. 0
 * means none is playing, 1 means one owns the music, and 2 means it should fade out. Build index 1
 * resets the preference to 0 and destroys the player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class StageBGMLoopPlaybackScript : MonoBehaviour
{
    [SerializeField]
    bool isPlay;
    void Start()
    {
        if (SceneManager.GetActiveScene().buildIndex != 1)
        {
            // The first copy claims the music and survives scene loads. Later copies in the next
            // scenes see 1 and destroy themselves. With a value of 2, neither branch runs.
            if (isPlay == false && PlayerPrefs.GetInt("BGM_Loop") == 0)
            {
                PlayerPrefs.SetInt("BGM_Loop", 1);
                GetComponent<AudioSource>().Play();
                isPlay = true;
                DontDestroyOnLoad(gameObject);
            }
            else if(isPlay == false && PlayerPrefs.GetInt("BGM_Loop")==1)
            {
                Destroy(gameObject);
            }
            
        }
        else if(SceneManager.GetActiveScene().buildIndex == 1)
        {
            PlayerPrefs.SetInt("BGM_Loop", 0);
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("BGM_Loop") == 2)
        {
            GetComponent<BGMVolumeCtrlScript>().enabled = false;
            GetComponent<AudioSource>().volume = GetComponent<AudioSource>().volume - 1f * Time.deltaTime;
        }
        if (isPlay == true && PlayerPrefs.GetInt("BGM_Loop") == 0)
        {
            GetComponent<AudioSource>().Stop();
        }


        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            PlayerPrefs.SetInt("BGM_Loop", 0);
            Destroy(gameObject);
        }
    }
}
