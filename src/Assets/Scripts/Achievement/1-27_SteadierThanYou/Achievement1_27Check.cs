/*
 * On scene start shows the achievement at once, unless PlayerPrefs marks it as earned; then it
 * removes itself and returns, since Destroy takes effect only later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Achievement1_27Check : MonoBehaviour
{

    [SerializeField] GameObject Achievement1_27;
    void Start()
    {
        if(PlayerPrefs.GetInt("AchievementGet1-27")==1)
        {
            Destroy(gameObject);
            return;
        }

        Achievement1_27.GetComponent<Achievement1_27>().isShow = true;

    }

    // Update is called once per frame
    void Update()
    {

    }
}
