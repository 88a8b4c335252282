/*
 * Handles one collectible coin: Start sets up its physics by modeNumber, and a touch from the
 * object named Nell counts it. Each pickup plays the shared sound object and adds 1 to the coin
 * key in PlayerPrefs. In scenes with build index 2 to 5 it also adds 1 to Area1CoinCollect and
 * checks the three area achievements. It then tells the face panel and plays CoinEat; touch
 * pickups also freeze the coin and destroy it one second later.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CoinScript : MonoBehaviour
{
    /// <summary>
    /// Chooses the Start setup: 2 drops a falling coin whose colliders switch on after half a
    /// second, 3 pins the coin and turns its second collider off, and 4 flings it sideways; any
    /// other value, such as the default 1, keeps the scene setup.
    /// </summary>
    [SerializeField] int modeNumber = 1;
    public CapsuleCollider2D capsuleCollider2D;
    public CapsuleCollider2D capsuleCollider2DAnim;
    public Rigidbody2D rigidbody2D;
    public Animator anim;
    public GameObject coinSound;

    // Start is called before the first frame update
    void Start()
    {
        // Both references are looked up again here, so whatever the inspector set for coinSound
        // and anim is replaced.
        coinSound = GameObject.Find("CoinSound");
        anim = GetComponent<Animator>();
        if (modeNumber == 2)
        {
            Invoke("ColliderEnable", 0.5f);
            rigidbody2D.gravityScale = 3;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        }
        if (modeNumber == 3)
        {
            capsuleCollider2DAnim.enabled = false;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeAll;
        }
        if (modeNumber == 4)
        {
            // Random.Range with ints excludes its upper bound, so this picks 0 or 1; a left throw
            // gets x from -10 to -6, a right throw x from 5 to 9, and both get y from 0 to 9.
            if (Random.Range(0, 2) < 1)
            {
                rigidbody2D.velocity = new Vector2(Random.Range(-10, -5), Random.Range(0, 10));
            }
            else
            {
                rigidbody2D.velocity = new Vector2(Random.Range(5, 10), Random.Range(0, 10));
            }
        }
    }

    void Achievement1_10SHow()
    {
        // The counter is raised before these checks, so the popup is flagged on the 20th pickup
        // and on every later one until AchievementGet1-10 reads 1; the 50 and 100 checks below
        // work the same way.
        if (PlayerPrefs.GetInt("AchievementGet1-10") != 1 && PlayerPrefs.GetInt("Area1CoinCollect") >= 20)
        {
            GameObject.Find("Achievement1_10").GetComponent<Achievement1_10>().isShow = true;
        }
    }

    void Achievement1_11SHow()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-11") != 1 && PlayerPrefs.GetInt("Area1CoinCollect") >= 50)
        {
            GameObject.Find("Achievement1_11").GetComponent<Achievement1_11>().isShow = true;
        }
    }

    void Achievement1_12SHow()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-12") != 1 && PlayerPrefs.GetInt("Area1CoinCollect") >= 100)
        {
            GameObject.Find("Achievement1_12").GetComponent<Achievement1_12>().isShow = true;
        }
    }
    /// <summary>
    /// Counts the coin the way a touch does, but leaves its colliders, body and lifetime alone.
    /// </summary>
    public void Number3Coin()
    {
        coinSound.GetComponent<AudioSource>().Play();
        PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 1);

        if (SceneManager.GetActiveScene().buildIndex >= 2 && SceneManager.GetActiveScene().buildIndex <= 5)
        {
            PlayerPrefs.SetInt("Area1CoinCollect", PlayerPrefs.GetInt("Area1CoinCollect") + 1);
            Achievement1_10SHow();
            Achievement1_11SHow();
            Achievement1_12SHow();
        }


        GameObject.Find("FaceWindowPanle").GetComponent<FaceImageScript>().GetCoin();
        anim.Play("CoinEat");
    }



    // Update is called once per frame
    void Update()
    {
    }

    void ColliderEnable()
    {
        // Turns on the second collider only together with the main one; if OnTriggerExit2D already
        // enabled the main collider, the second one stays as it was.
        if (!capsuleCollider2D.enabled)
        {
            capsuleCollider2D.enabled = true;
            capsuleCollider2DAnim.enabled = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "Nell")
        {
            coinSound.GetComponent<AudioSource>().Play();
            PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 1);

            if (SceneManager.GetActiveScene().buildIndex >= 2 && SceneManager.GetActiveScene().buildIndex <= 5)
            {
                PlayerPrefs.SetInt("Area1CoinCollect", PlayerPrefs.GetInt("Area1CoinCollect") + 1);
                Achievement1_10SHow();
                Achievement1_11SHow();
                Achievement1_12SHow();
            }

            GameObject.Find("FaceWindowPanle").GetComponent<FaceImageScript>().GetCoin();
            // Freezing the body and dropping the second collider keep the coin where it was eaten
            // while CoinEat plays.
            capsuleCollider2DAnim.enabled = false;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeAll;
            anim.Play("CoinEat");
            DestoryCoin();
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.transform.name == "Nell")
        {
            coinSound.GetComponent<AudioSource>().Play();
            PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 1);

            if (SceneManager.GetActiveScene().buildIndex >= 2 && SceneManager.GetActiveScene().buildIndex <= 5)
            {
                PlayerPrefs.SetInt("Area1CoinCollect", PlayerPrefs.GetInt("Area1CoinCollect") + 1);
                Achievement1_10SHow();
                Achievement1_11SHow();
                Achievement1_12SHow();
            }

            GameObject.Find("FaceWindowPanle").GetComponent<FaceImageScript>().GetCoin();
            capsuleCollider2DAnim.enabled = false;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeAll;
            anim.Play("CoinEat");
            DestoryCoin();
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.transform.name == "ColliderTilemap")
        {
            capsuleCollider2D.enabled = true;
        }
    }


    void DestoryCoin()
    {
        // The one-second delay leaves time for CoinEat to play before the object goes.
        Destroy(this.gameObject, 1);
    }


}
