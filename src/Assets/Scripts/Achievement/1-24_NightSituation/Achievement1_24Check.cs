/*
 * Sets isShow on the object named Achievement1_24 when PlayerHurtZone enters this trigger, as long
 * as PlayerPrefs does not yet mark the achievement as earned.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Achievement1_24Check : MonoBehaviour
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
            if (PlayerPrefs.GetInt("AchievementGet1-24") == 0)
            {
                GameObject.Find("Achievement1_24").GetComponent<Achievement1_24>().isShow = true;
            }

        }

    }
}
