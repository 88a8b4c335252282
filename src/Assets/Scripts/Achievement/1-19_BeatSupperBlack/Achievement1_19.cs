using UnityEngine;

public class Achievement1_19 : MonoBehaviour
{
    [SerializeField]
    GameObject achievementObj;
    public bool isShow;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-19") == 1) gameObject.active = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (isShow == true)
        {
            achievementObj.active = true;
            PlayerPrefs.SetInt("AchievementGet1-19", 1);
            gameObject.active = false;
        }
    }
}
