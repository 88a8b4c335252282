/*
 * On scene start, destroys itself if PlayerPrefs marks this achievement earned; otherwise it shows
 * the achievement right away.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Achievement1_33Check : MonoBehaviour
{

    [SerializeField] GameObject Achievement1_33;
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-33") == 1)
        {
            Destroy(gameObject);
            return;
        }

        Achievement1_33.GetComponent<Achievement1_33>().isShow = true;

    }

}
