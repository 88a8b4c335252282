/*
 * Counts each time PlayerHurtZone enters this trigger in a PlayerPrefs counter that persists
 * between sessions, and shows the achievement on the next contact once that count has reached 2.
 */
using UnityEngine;

public class Achievement1_19Check : MonoBehaviour
{
    // Start is called before the first frame update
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
            if (PlayerPrefs.GetInt("AchievementGet1-19") == 0)
            {
                // A counter of 0 becomes 1 and 1 becomes 2; the third contact finds 2 and shows
                // the achievement.
                if (PlayerPrefs.GetInt("SupperBlackMouseAttack1-1") < 2)
                {
                    PlayerPrefs.SetInt("SupperBlackMouseAttack1-1", PlayerPrefs.GetInt("SupperBlackMouseAttack1-1") + 1);

                }

                else
                {
                    GameObject.Find("Achievement1_19").GetComponent<Achievement1_19>().isShow = true;
                }
            }
        }

    }
}
