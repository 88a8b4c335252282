/*
 * Breakable stone that reacts to a FireBall or BoomAreaCheck trigger by playing its break
 * animation and charge sound and shaking the camera. Two seconds later it explodes: the explosion
 * object is detached and shown, and the stone is deactivated. On the 1-3 stage variant, the target
 * spike group is also told to drop.
 */
using UnityEngine;

public class StoneScript : MonoBehaviour
{
    Rigidbody2D rigidbody2D;
    [SerializeField]
    CameraFollow cameraFollow;
    [SerializeField]
    GameObject explosionGameobject;
    [SerializeField]
    Animator anim;
    [SerializeField]
    GameObject chargeSoundEffect;
    [SerializeField]
    GameObject boomSoundEffect;
    bool isShake;
    [SerializeField]
    GameObject targetObject;
    public bool is1_3Stage;
    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // While falling, x is frozen so the stone drops straight; otherwise only rotation is
        // frozen.
        if (rigidbody2D.velocity.y < 0)
        {
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        }
        else
        {
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        }
        if (isShake)
        {
            // Reasserts the camera shake each frame until StoneExplosion clears both flags.
            cameraFollow.isShake = true;
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.name== "FireBall")
        {
            isShake = true;
            anim.Play("stoneBreak");
            chargeSoundEffect.active = true;
            Invoke("StoneExplosion",2f);
        }
        if (collision.transform.name == "BoomAreaCheck")
        {
            isShake = true;
            anim.Play("stoneBreak");
            chargeSoundEffect.active = true;
            Invoke("StoneExplosion", 2f);
        }
    }
    void StoneExplosion()
    {
        boomSoundEffect.active = true;
        // Detaching first keeps the explosion visible after this object is deactivated, since an
        // inactive parent hides its children.
        explosionGameobject.transform.parent = null;
        explosionGameobject.active = true;
        isShake = false;
        cameraFollow.isShake = false;
        this.gameObject.active = false;
        if (is1_3Stage)
        {
            targetObject.GetComponent<SpikeGroup1_3Script>().isDown = true;
        }

    }
    void StopShake()
    {

    }
}
