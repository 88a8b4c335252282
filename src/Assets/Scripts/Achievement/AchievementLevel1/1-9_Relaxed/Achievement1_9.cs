using UnityEngine;

public class Achievement1_9 : MonoBehaviour
{

    [SerializeField] GameObject achievementObj;

    public bool isShow;
    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetInt("AchievementGet1-9") == 1)
        {
            this.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (isShow == true)
        {
            achievementObj.SetActive(true);
            PlayerPrefs.SetInt("AchievementGet1-9", 1);
            this.gameObject.SetActive(false);
        }
    }
}
