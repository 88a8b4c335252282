/*
 * Watches one Nell_Script each frame: if it ever reports isMove the attempt is lost for good, and
 * if it dies without having moved, the achievement is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Achievement1_25Check : MonoBehaviour
{
    [SerializeField] Nell_Script nell_Script;
    [SerializeField] GameObject Achievement1_25;

    [SerializeField] bool isSuccess = true;
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-25") != 0)
        {
            Destroy(gameObject);
        }

        Achievement1_25 = GameObject.Find("Achievement1_25");
    }

    // Update is called once per frame
    void Update()
    {


        //Nell游走不成功
        if (nell_Script.isMove)
        {
            // Nothing here sets isSuccess back to true, so one frame of movement ends the attempt.
            isSuccess = false;
        }


        if (isSuccess)
        {
            if (!nell_Script.isLife)
            {

                //获取成就
                Achievement1_25.GetComponent<Achievement1_25>().isShow = true;
            }
        }

    }
}
