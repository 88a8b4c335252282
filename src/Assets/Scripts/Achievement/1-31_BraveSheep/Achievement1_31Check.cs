/*
 * Unless PlayerPrefs already holds 1 for this achievement, shows it on scene start; otherwise it
 * destroys itself and returns so the show line never runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Achievement1_31Check : MonoBehaviour
{

    [SerializeField] GameObject Achievement1_31;
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-31") == 1)
        {
            Destroy(gameObject);
            return;
        }

        Achievement1_31.GetComponent<Achievement1_31>().isShow = true;

    }

    // Update is called once per frame
    void Update()
    {

    }
}
