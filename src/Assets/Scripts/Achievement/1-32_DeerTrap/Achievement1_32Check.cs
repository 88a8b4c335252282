/*
 * Shows the achievement as soon as the scene starts, unless PlayerPrefs marks it earned, in which
 * case it destroys itself instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Achievement1_32Check : MonoBehaviour
{

    [SerializeField] GameObject Achievement1_32;
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-32") == 1)
        {
            Destroy(gameObject);
            return;
        }

        Achievement1_32.GetComponent<Achievement1_32>().isShow = true;

    }
}
