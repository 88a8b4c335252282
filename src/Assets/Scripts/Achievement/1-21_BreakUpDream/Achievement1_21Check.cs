using UnityEngine;

public class Achievement1_21Check : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

        if (PlayerPrefs.GetInt("AchievementGet1-21") == 0)
        {
            GameObject.Find("Achievement1_21").GetComponent<Achievement1_21>().isShow = true;

        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
