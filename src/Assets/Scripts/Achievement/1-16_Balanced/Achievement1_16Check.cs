/*
 * Awards the achievement when a collider named PlayerHurtZone enters this trigger, unless
 * PlayerPrefs already records it, by setting isShow on the scene object named Achievement1_16.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Achievement1_16Check : MonoBehaviour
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
            if (PlayerPrefs.GetInt("AchievementGet1-16") == 0)
            {
                GameObject.Find("Achievement1_16").GetComponent<Achievement1_16>().isShow = true;
                
            }
        }

    }
}
