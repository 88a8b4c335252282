/*
 * Drives a timed rocket attack. The rocket tweens up to y -35 and spawns an aim marker. A chain of
 * Invoke calls then has the marker follow the object named Nell for two seconds, hold still for
 * two more, and then drop the rocket onto the marker's x. The rocket and its marker are destroyed
 * together when the rocket falls below y -57 or touches Nell, Bang or ColliderTilemapP3; touching
 * one of those also sets off the explosion.
 */
using UnityEngine;
using DG.Tweening;

public class BangRocket : MonoBehaviour
{

    [SerializeField]
    private GameObject aimTarget;
   

    private Rigidbody2D rigidbody2D;
    
    private bool isLock;
    private GameObject aimTargetObj;
    private bool isRaise = true;

    [SerializeField]
    private GameObject rocket;
    [SerializeField]
    private GameObject explosion;
    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = this.GetComponent<Rigidbody2D>();
        // The timeline is LockPlayer at 2 s, CancelLockPlayer at 4 s and CancelRaise at 6 s, with
        // each step scheduling the next.
        Invoke("LockPlayer", 2f);
        aimTargetObj =  Instantiate(aimTarget, new Vector3(0, 0, 0), Quaternion.identity);
        
        Invoke("BoxColliderShow", 0.5f);
        transform.DOMoveY(-35f, 1f).SetEase(Ease.Linear);
        
    }

    private void BoxColliderShow()
    {
        this.GetComponent<BoxCollider2D>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (isLock == true)
        {
            // Only x follows Nell; the marker stays at height -52.5.
            aimTargetObj.transform.position = new Vector3(GameObject.Find("Nell").transform.position.x,-52.5f, 0);
        }

        if (this.transform.position.y < -57)
        {
            Destroy(aimTargetObj);
            Destroy(this.gameObject);
        }

    }

    void LockPlayer()
    {
            isLock = true;
            aimTargetObj.GetComponent<Animator>().Play("aimTarget");
            Invoke("CancelLockPlayer", 2f);
        aimTargetObj.active = true;
    }

    void CancelLockPlayer()
    {

        isLock = false;
        aimTargetObj.GetComponent<Animator>().Play("aimTargetLock");
        Invoke("CancelRaise", 2f);
    }
    void CancelRaise()
    {
        isRaise = false;
        // The rocket jumps to the x where the marker stopped, so the fall lands where tracking
        // ended.
        this.transform.position = new Vector3(aimTargetObj.transform.position.x, -35f, 0);
        rocket.transform.rotation = new Quaternion(0, 0, 180, 0);
        rigidbody2D.gravityScale = 2f;
        this.rigidbody2D.velocity = new Vector2(0, -15f);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell" || collision.name =="Bang" || collision.name == "ColliderTilemapP3")
        {
            this.rigidbody2D.velocity = new Vector2(0, 0);
            // Unparenting keeps the explosion alive when the rocket object is destroyed two lines
            // below.
            explosion.transform.parent = null;
            explosion.active = true;
            Destroy(aimTargetObj);
            Destroy(this.gameObject);
        }
    }
}
