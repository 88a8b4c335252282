/*
 * Title menu buttons. Each one plays the button sound, starts a FadeIn1 on fade, and sets
 * isButtonClick so that Update lowers the bgm volume. Each then loads a scene by build index two
 * seconds later through Invoke. NewGame first stores initialization as 1, life as 30 and
 * Area1CoinCollect as 0, then loads scene 6. Continue loads scene 1, while Continue(string) loads
 * scene 6 for "city", scene 1 for "1", and nothing otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FirstScenceButtonScript : MonoBehaviour
{
    [SerializeField] private FadeInOutScript fade;
    [SerializeField] private AudioSource buttonSound;
    [SerializeField] private AudioSource bgm;
    private bool isButtonClick = false;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
       if (isButtonClick)
       {
           // At 0.5 per second, a volume of 1 falls to silence in two seconds, matching the
           // scene-load delay.
           bgm.volume -= 0.5f * Time.deltaTime;
       }
    }

    public void NewGame()
    {
        // Both branches make the same writes, so the result does not depend on the stored value.
        if (PlayerPrefs.GetInt("initialization") == 0)
        {
            PlayerPrefs.SetInt("initialization",1);
            PlayerPrefs.SetInt("life",30);
            fade.FadeIn1();
            Invoke("LoadFirstScence",2f);
            buttonSound.Play();
            isButtonClick = true;
            PlayerPrefs.SetInt("Area1CoinCollect",0);
        }
        else
        {
            PlayerPrefs.SetInt("initialization",1);
            PlayerPrefs.SetInt("life",30);
            fade.FadeIn1();
            Invoke("LoadFirstScence",2f);
            buttonSound.Play();
            isButtonClick = true;
            PlayerPrefs.SetInt("Area1CoinCollect",0);
        }
    }
    public void Continue()
    {
        fade.FadeIn1(); 
        Invoke("LoadSelectScence",2f);
        buttonSound.Play();
        isButtonClick = true;
    }

    public void Continue(string loadScene)
    {
        fade.FadeIn1();
        // Any other string still fades and plays the sound but schedules no scene load.
        if (loadScene=="city")
        {
            Invoke("LoadFirstScence",2f);
        }
        else if (loadScene=="1")
        {
           
            Invoke("LoadSelectScence",2f);
        }
        
        buttonSound.Play();
        isButtonClick = true;
    }
    
    void LoadSelectScence()
    {
        Application.LoadLevel(1);
        
    }
    void LoadFirstScence()
    {
        Application.LoadLevel(6);
    }
}
