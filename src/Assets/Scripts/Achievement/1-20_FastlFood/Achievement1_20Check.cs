using UnityEngine;

public class Achievement1_20Check : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-20") == 0)
        {
            GameObject.Find("Achievement1_20").GetComponent<Achievement1_20>().isShow = true;

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
