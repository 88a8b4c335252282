/*
 * Opens and closes the achievement panel by moving it between local x 0 and x -1000, pairing each
 * move with a fade and a sound; isAchievementOpen tracks which way the button toggles next.
 */
using UnityEngine;

public class AchievementButtonScript : MonoBehaviour
{

    [SerializeField] FadeInOutScript fade;
    [SerializeField] GameObject achievementPanel;
    [SerializeField] bool isAchievementOpen;


    [SerializeField] AudioSource yesButton;
    [SerializeField] AudioSource noButton;
    // Start is called before the first frame update
    void Start()
    {
            
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void AchievementButton()
    {
        if (!isAchievementOpen)
        {
            isAchievementOpen = true;
            achievementPanel.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
            fade.FadeIn2();
            yesButton.Play();
        }
        else if (isAchievementOpen)
        {
            isAchievementOpen = false;
            achievementPanel.GetComponent<RectTransform>().localPosition = new Vector3(-1000, 0, 0);
            fade.FadeOut2();
            noButton.Play();

        }
    }




    /// <summary>
    /// Closes without checking the state, so calling it on a closed panel still fades out and plays
    /// the no sound.
    /// </summary>
    public void AchievementClose()
    {
        isAchievementOpen = false;
        achievementPanel.GetComponent<RectTransform>().localPosition = new Vector3(-1000, 0, 0);
        fade.FadeOut2();
        noButton.Play();
    }
}
