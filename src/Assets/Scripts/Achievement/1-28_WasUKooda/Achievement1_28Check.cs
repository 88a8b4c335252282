/*
 * Removes itself when the achievement is earned; otherwise shows it when a collider whose parent
 * is named QRcodeObject enters the trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Achievement1_28Check : MonoBehaviour
{
    [SerializeField] GameObject Achievement1_28;
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-28") == 1)
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // A collider with no parent throws on parent.name; the empty catch ignores that contact.
        try
        {
            if (collision.transform.parent.name == "QRcodeObject")
            {
                Achievement1_28.GetComponent<Achievement1_28>().isShow = true;
            }
        }
        catch
        {

        }

    }
}
