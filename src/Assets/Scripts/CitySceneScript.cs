/*
 * Runs a timed intro for a city scene. On Start it pans the camera and queues callbacks with
 * Invoke that show and later fade caption objects. Each callback reads the Language preference and
 * uses the same indexes in enText (value 0) or chText (value 1). Any other value shows nothing.
 * The follow camera is switched on only once the scripted pan has finished.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;
public class CitySceneScript : MonoBehaviour
{
    [SerializeField] GameObject mainCamera;
    [SerializeField] CameraFollow cameraFollow;
    [SerializeField] ProCamera2D proCamera2D;
    [SerializeField] AudioSource bgm_M;
    [SerializeField] GameObject[] chText;
    [SerializeField] GameObject[] enText;
    void Start()
    {
        // Linear pan to x = -19 over 19 seconds. The second tween waits those 19 seconds and then
        // eases to -20 over 2 seconds, so the pan ends at 21 seconds, exactly when Cameralocked
        // fires.
        mainCamera.transform.DOMoveX(-19, 19).SetEase(Ease.Linear);
        mainCamera.transform.DOMoveX(-20, 2).SetDelay(19);
        // Invoke finds methods by their string name, so renaming a callback silently stops it from
        // firing. The callbacks fire in order of delay, not in listed order: Test5Show (18 s) runs
        // before Test2Hide (20 s).
        Invoke("Cameralocked", 21);
        Invoke("Test1Show", 3.1f);
        Invoke("Test2Show", 7f);
        Invoke("Test1Hide", 10f);
        Invoke("Test3Show", 12f);
        Invoke("Test4Show", 15.5f);
        Invoke("Test2Hide", 20f);
        Invoke("Test5Show", 18f);
        Invoke("Test6Show", 24f);
        Invoke("Test7Show", 32f);
    }
    void Cameralocked()
    {
        proCamera2D.enabled = true;
    }
    /// <summary>
    /// At 32 seconds, the last step, shows indexes 7 and 10 together.
    /// </summary>
    void Test7Show()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            enText[7].active = true;
            enText[10].active = true;
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            chText[7].active = true;
            chText[10].active = true;
        }
    }
    void Test6Show()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            enText[6].active = true;
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            chText[6].active = true;
        }
    }
    void Test5Show()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            enText[4].active = true;
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            chText[4].active = true;
        }
    }
    /// <summary>
    /// These objects are faded rather than deactivated, so they stay active at zero alpha. Index 5
    /// is faded through its Image rather than its Text, so that object must carry an Image
    /// component.
    /// </summary>
    void Test2Hide()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            enText[2].GetComponent<UnityEngine.UI.Text>().DOFade(0, 3);
            enText[3].GetComponent<UnityEngine.UI.Text>().DOFade(0, 3);
            enText[5].GetComponent<UnityEngine.UI.Image>().DOFade(0, 3);
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            chText[2].GetComponent<UnityEngine.UI.Text>().DOFade(0, 3);
            chText[3].GetComponent<UnityEngine.UI.Text>().DOFade(0, 3);
            chText[5].GetComponent<UnityEngine.UI.Image>().DOFade(0, 3);
        }
    }
    /// <summary>
    /// Starts a 3-second fade of the first two captions at 10 seconds. Caption 1 appeared only 3
    /// seconds earlier.
    /// </summary>
    void Test1Hide()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            enText[0].GetComponent<UnityEngine.UI.Text>().DOFade(0, 3);
            enText[1].GetComponent<UnityEngine.UI.Text>().DOFade(0, 3);
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            chText[0].GetComponent<UnityEngine.UI.Text>().DOFade(0, 3);
            chText[1].GetComponent<UnityEngine.UI.Text>().DOFade(0, 3);
        }
    }
    void Test1Show()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            enText[0].active = true;
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            chText[0].active = true;
        }
    }
    void Test2Show()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            enText[1].active = true;
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            chText[1].active = true;
        }
    }
    void Test3Show()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            enText[2].active = true;
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            chText[2].active = true;
        }
    }
    void Test4Show()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            enText[3].active = true;
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            chText[3].active = true;
        }
    }
    void BGM_M_Play()
    {
        bgm_M.Play();
    }
    // Update is called once per frame
    void Update()
    {

    }
}
