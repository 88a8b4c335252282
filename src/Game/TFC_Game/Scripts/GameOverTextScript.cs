/*
 * Ends a run: GameOverStart hides the first two entries of otherGameObject, shows the win object
 * and sets BGM_Loop to 2. It then uses timed Invoke calls to run the fade at 3 seconds and load
 * scene 1 at 5 seconds. Update lets the O key take 100 from the stored life value.
 */
using UnityEngine;

public class GameOverTextScript : MonoBehaviour
{
    [SerializeField]
    GameObject gameObjectWin;
    [SerializeField]
    GameObject fadeOtherSetting;
    [SerializeField]
    GameObject[] otherGameObject;
    [SerializeField]
    FadeInOutScript fade;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.O))
        {
            PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") - 100);
        }
    }
    public void GameOverStart()
    {
        otherGameObject[0].active = false;
        otherGameObject[1].active = false;
        gameObjectWin.active = true;
        fadeOtherSetting.active = false;
        PlayerPrefs.SetInt("BGM_Loop",2);
        Invoke("FadeIn_", 3);
        fade.transform.localPosition = new Vector3(fade.transform.localPosition.x, fade.transform.localPosition.y, 0);
        Invoke("MainMenu",5);
    }
    public void FadeIn_()
    {
        fade.FadeIn2();
    }

    void MainMenu()
    {
        Application.LoadLevel(1);
    }
}
