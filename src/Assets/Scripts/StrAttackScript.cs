/*
 * A hitbox that acts on trigger contact. It can destroy its parent, start a hit pause through
 * StrikePauseModeScript when it belongs to the player, and spawn a random hit effect near itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StrAttackScript : MonoBehaviour
{
    public int STR = 1;

    [SerializeField]
    private bool isWillDestory;

    public bool keepDanger;

    public bool isPlayer;

    private StrikePauseModeScript strikePauseModeScript;

    /// <summary>
    /// Measured in frames at 60 per second: the pause divides by 60, so the default 64 gives about
    /// 1.07 real seconds with time stopped.
    /// </summary>
    [SerializeField]
    private float stopTime = 64;

    [SerializeField]
    private bool isShowHitEffect;

    [SerializeField]
    private GameObject[] hitEffect;

    [SerializeField]
    private float offsetY;

    // Start is called before the first frame update
    void Start()
    {
        if (isPlayer)
        {
            try
            {
                // A name lookup; if the object or component is missing, the exception is swallowed
                // and the field stays null.
                strikePauseModeScript = GameObject.Find("StrikePauseMode").GetComponent<StrikePauseModeScript>();
            }
            catch { }
        }
    }

    // Update is called once per frame
    void Update()
    {


    }



    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (isWillDestory)
        {
            // Destroy takes effect at the end of the frame, so the rest of this handler still
            // runs.
            Destroy(transform.parent.gameObject);
        }

        if (isPlayer)
        {
            strikePauseModeScript.SetStrike(stopTime);
        }



        if (isShowHitEffect)
        {
            // No effect against the object named CameraWall or anything on layer 8.
            if ( 
                collision.name != "CameraWall" &&
                collision.gameObject.layer != 8)
            {
                // The int Range picks any element of hitEffect with equal chance; the spawn point
                // is jittered up to 0.2 on x and y, plus offsetY.
                Instantiate(hitEffect[Random.Range(0, hitEffect.Length)], new Vector3(transform.position.x + Random.Range(-0.2f, 0.2f),
                transform.position.y + Random.Range(-0.2f, 0.2f) + offsetY,
                transform.position.z), Quaternion.identity);
            }


            
        }



        
        
    }

    IEnumerator Pause(float stopTime)
    {
        float pauseTime = stopTime / 60f;


        // Unlike StrikePauseModeScript, this slows time to 0.001 instead of stopping it, for
        // stopTime / 60 real seconds.
        Time.timeScale = 0.001f;
        yield return new WaitForSecondsRealtime(pauseTime);
        Time.timeScale = 1;
    }
}
