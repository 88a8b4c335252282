using UnityEngine;

public class Achievement1_1 : MonoBehaviour
{
    [SerializeField]
    GameObject achievementObj;
    [SerializeField]
    StageSystemScript1_1 stageSystemScript1_1;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-1") == 1)  gameObject.active = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (stageSystemScript1_1.isClear == true)
        {
            achievementObj.active = true;
            PlayerPrefs.SetInt("AchievementGet1-1", 1);
            gameObject.active = false;
        }
    }
}
