/*
 * Lands a falling parachute cloud. Each frame Update checks whether the object has dropped to y
 * -0.38 or below. On the first such frame it pins the object at that height, freezes its body,
 * swaps linked objects, enables the boom sound, vibrates the pad and activates every fireball;
 * isBoom stops this from running again. 0.3 seconds later BoomDeadAreaDisable hides one object and
 * slides another down.
 */
using DG.Tweening;
using UnityEngine;

public class CloudParachute1_2Script : MonoBehaviour
{
    /// <summary>
    /// Index roles by use: at impact 0 loses its sprite, 1 and 4 are hidden, 2 and 6 are shown and
    /// 5 moves to the landing point; later 3 is hidden and 7 is shown. At least eight entries are
    /// needed.
    /// </summary>
    [SerializeField] GameObject[] gameObject;
    Rigidbody2D rigidbody2D;
    bool isBoom = false;
    [SerializeField] GameObject[] fireball;

    [SerializeField] GameObject boomSoundEffect;

    GamePadVibrateScript gamePadVibrateScript;
    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        // Looked up by name once, so an object named GamePadVibrate must exist when this starts.
        gamePadVibrateScript = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.y <= -0.38f)
        {
            if (!isBoom)
            {
                // Snapping back to -0.38 removes any overshoot from the last frame's fall before
                // the position is frozen.
                transform.position = new Vector3(transform.position.x, -0.38f, transform.position.z);
                rigidbody2D.constraints = RigidbodyConstraints2D.FreezePosition | RigidbodyConstraints2D.FreezeRotation;
                gameObject[0].GetComponent<SpriteRenderer>().enabled = false;
                gameObject[1].SetActive(false);
                gameObject[4].SetActive(false);
                gameObject[2].SetActive(true);
                gameObject[6].SetActive(true);
                gameObject[5].transform.position = transform.position;

                isBoom = true;
                boomSoundEffect.SetActive(true);

                Invoke("BoomDeadAreaDisable", 0.3f);

                gamePadVibrateScript.PadVibrate(3);
                for (int iii = 0; iii < fireball.Length; iii++)
                {
                    fireball[iii].SetActive(true);
                }




            }
        }
    }

    void BoomDeadAreaDisable()
    {
        gameObject[3].SetActive(false);
        gameObject[7].SetActive(true);
        // DOTween moves entry 7 to local y -0.5 over 0.2 seconds.
        gameObject[7].transform.DOLocalMoveY(-0.5f, 0.2f);
    }


}
