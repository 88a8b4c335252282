/*
 * Leaves a trail of speed-wave effects behind a moving body, spawning one at this object's
 * position about every 0.02 seconds.
 */
using UnityEngine;
using DG.Tweening;

public class BangSpeedWaveEffectScript : MonoBehaviour
{
    [SerializeField]
    private Rigidbody2D rigidbody2D;
    public float CDTime;
    [SerializeField]
    private GameObject[] speedWaveObject;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        CDTime -= 1 * Time.deltaTime;
        // Resetting to 0.02 instead of adding it allows at most one effect per frame.
        if(CDTime < 0)
        {
            // Zero vertical velocity counts as falling and uses speedWaveObject[1].
            if (rigidbody2D.velocity.y > 0)
            {

                    GameObject MyEffect = Instantiate(speedWaveObject[0], this.transform.position, Quaternion.identity);
                    // Copying the body's x scale mirrors the effect, so -1 flips it.
                    MyEffect.transform.localScale = new Vector3(rigidbody2D.transform.localScale.x, 1, 1);
            }
            else
            {
                GameObject MyEffect = Instantiate(speedWaveObject[1], this.transform.position, Quaternion.identity);
                MyEffect.transform.localScale = new Vector3(rigidbody2D.transform.localScale.x, 1, 1);
            }



            CDTime = 0.02f;
        }

    }

}
