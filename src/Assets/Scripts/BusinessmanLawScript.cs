/*
 * Runs a merchant character that faces the player, buys carried items for coins and reacts to
 * hits. Start looks up the object named Nell. Update turns the merchant to face Nell and runs the
 * animation timer unless isHitFly is set, in which case the merchant is flung up-left and spun. On
 * touching Nell, each item flag set on Nell_Script pays its coins, is cleared and hides the item
 * buttons; being struck plays a short hurt animation.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BusinessmanLawScript : MonoBehaviour
{
    [SerializeField] private GameObject nellObject;
    [SerializeField] private GameObject cubeBrokenSound, coinGameObject;
    public bool isHitFly;

    [SerializeField] private GameObject flySound;
    private float animRecoverTime;
    /// <summary>
    /// Objects switched on when cheese or pan is sold in the scene with build index 4.
    /// </summary>
    [SerializeField] private GameObject Achievement1_27, Achievement1_29;

    private void Start()
    {
        nellObject = GameObject.Find("Nell");
    }

    private void Update()
    {
        // Equal x falls through to the second test, giving scale x -1.
        if (transform.position.x > nellObject.transform.position.x)
        {
            transform.localScale = new Vector3(1, 1, 1);
        }

        if (transform.position.x <= nellObject.transform.position.x)
        {
            transform.localScale = new Vector3(-1, 1, 1);
        }

        if (!isHitFly)
        {
            AnimRecover();
        }

        // While isHitFly is set, velocity is reset to (-10, 10) and the merchant turns 50 degrees
        // every frame; nothing here clears the flag.
        if (isHitFly == true)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(-10, 10);
            transform.Rotate(0, 0, 50);
            flySound.active = true;
        }
    }

    /// <summary>
    /// Counts down the time left on a sale or hurt animation. Once the timer is below zero and Nell
    /// lives, the merchant returns to businessmanIdle. Whenever Nell is dead it shows
    /// businessmanIdle2 instead, regardless of the timer.
    /// </summary>
    void AnimRecover()
    {
        animRecoverTime -= 1 * Time.deltaTime;

        if (animRecoverTime < 0 && nellObject.GetComponent<Nell_Script>().isLife)
        {
            GetComponent<Animator>().Play("businessmanIdle");
        }

        if (nellObject.GetComponent<Nell_Script>().isLife == false)
        {
            GetComponent<Animator>().Play("businessmanIdle2");
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Every flag set at this moment is paid in turn: apple 1 coin, cheese 5, pan 10, uno 1.
        if (collision.name == "Nell")
        {
            if (collision.GetComponent<Nell_Script>().isGetApple == true)
            {
                Coin(1);
                collision.GetComponent<Nell_Script>().isGetApple = false;
                RemoveItem();
            }

            if (collision.GetComponent<Nell_Script>().isGetCheese == true)
            {
                Coin(5);
                collision.GetComponent<Nell_Script>().isGetCheese = false;
                RemoveItem();
                GetComponent<Animator>().Play("businessmanSale");
                animRecoverTime = 1;
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    Achievement1_27.active = true;
                }
            }

            if (collision.GetComponent<Nell_Script>().isGetPan == true)
            {
                Coin(10);
                collision.GetComponent<Nell_Script>().isGetPan = false;
                RemoveItem();
                GetComponent<Animator>().Play("businessmanSale");
                animRecoverTime = 1;
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    Achievement1_29.active = true;
                }
            }

            if (collision.GetComponent<Nell_Script>().isGetUno == true)
            {
                Coin(1);
                collision.GetComponent<Nell_Script>().isGetUno = false;
                RemoveItem();
            }
        }

        if (collision.name == "NellAttackZone" || collision.name == "DeadArea")
        {
            GetComponent<Animator>().Play("businessmanHurt");
            // A short 0.2 s timer lets the hurt pose give way to idle quickly, against 1 s for a
            // sale.
            animRecoverTime = 0.2f;
        }
    }

    /// <summary>
    /// Plays the breaking sound once at the origin, then spawns max coins at the merchant. Each
    /// coin gets a random impulse with x in -200..199 and y in 500..999.
    /// </summary>
    void Coin(int max)
    {
        Instantiate(cubeBrokenSound, new Vector3(0, 0, 0), Quaternion.identity);
        for (int i = 0; i < max; i++)
        {
            GameObject NeCoin = Instantiate(coinGameObject,
                new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
            NeCoin.GetComponent<Rigidbody2D>()
                .AddForce(new Vector2(UnityEngine.Random.Range(-200, 200), UnityEngine.Random.Range(500, 1000)));
        }
    }

    /// <summary>
    /// Hides itemButton slots 0 to 3 on Nell, whichever item was sold.
    /// </summary>
    void RemoveItem()
    {
        nellObject.GetComponent<Nell_Script>().itemButton[0].active = false;
        nellObject.GetComponent<Nell_Script>().itemButton[1].active = false;
        nellObject.GetComponent<Nell_Script>().itemButton[2].active = false;
        nellObject.GetComponent<Nell_Script>().itemButton[3].active = false;
    }
}
