/*
 * Shows the achievement as soon as the scene starts; if PlayerPrefs already holds 1 for it, the
 * script destroys itself and returns before the show, because Destroy is deferred.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Achievement1_29Check : MonoBehaviour
{

    [SerializeField] GameObject Achievement1_29;

    void Start()
    {

        if (PlayerPrefs.GetInt("AchievementGet1-29") == 1)
        {
            Destroy(gameObject);
            return;
        }

        Achievement1_29.GetComponent<Achievement1_29>().isShow = true;

    }

    // Update is called once per frame
    void Update()
    {

    }
}
