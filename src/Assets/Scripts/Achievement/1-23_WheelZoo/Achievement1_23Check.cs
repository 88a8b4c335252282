/*
 * When the object named PlayerHurtZone enters this trigger, sets isShow on the Achievement1_23
 * object, unless the saved AchievementGet1-23 flag is already nonzero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Achievement1_23Check : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D collision)
    {

        if (collision.name == "PlayerHurtZone")
        {
            // An unsaved key reads as 0, so the achievement keeps showing on every touch until a
            // nonzero value is stored.
            if (PlayerPrefs.GetInt("AchievementGet1-23") == 0)
            {
                GameObject.Find("Achievement1_23").GetComponent<Achievement1_23>().isShow = true;
            }

        }

    }
}
