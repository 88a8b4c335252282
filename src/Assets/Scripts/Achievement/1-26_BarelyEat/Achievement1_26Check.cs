/*
 * Removes itself when the achievement is already held; otherwise shows the achievement when the
 * entering collider's parent is named Apple(Nell)(Clone).
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Achievement1_26Check : MonoBehaviour
{

    [SerializeField] GameObject Achievement1_26;
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-26") != 0)
        {
            Destroy(gameObject);
        }

        Achievement1_26 = GameObject.Find("Achievement1_26");

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)

    {
        print(collision.transform.name);

        // Unity appends (Clone) to the names of instantiated objects, so only an instantiated
        // Apple(Nell) matches.
        if (collision.transform.parent.name == "Apple(Nell)(Clone)")
        {
            Achievement1_26.GetComponent<Achievement1_26>().isShow = true;
        }



    }
}
