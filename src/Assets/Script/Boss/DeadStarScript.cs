/*
 * Runs a boss that waits one second after reaching y 4.5, then repeats a charge-and-fire cycle:
 * Update starts a charge, Shooting spawns ammo one second later, and Shooted frees the next cycle
 * one second after that. Setting isCanShootBigLaser to 1 from outside cancels pending shots and
 * runs three charge stages before the big laser. A trigger contact with Nell or a Mouse-tagged
 * collider ends the fight: the boss is knocked up, falls, spawns explosions every 0.1 seconds, and
 * BigExplosion then shakes the camera and destroys it.
 */
using UnityEngine;
using DG.Tweening;

public class DeadStarScript : MonoBehaviour
{
    [SerializeField]
    private float shootCDTime = 0.1f;
    [SerializeField]
    private bool isCanShoot;
    [SerializeField]
    private bool isShooting;
    [SerializeField]
    private bool isShootFlash;
    [SerializeField]
    private bool isLaserShoot;
    /// <summary>
    /// 0 allows normal fighting and 1 requests the big laser. Update turns 1 into 2 so the laser
    /// sequence starts only once, and the normal cycle stays stopped while the value is not 0.
    /// </summary>
    public int isCanShootBigLaser;

    [SerializeField]
    private GameObject bigLaser;
    [SerializeField]
    private GameObject[] bigLaserCharge;
    [SerializeField]
    private int bigLaserCount;

    [SerializeField]
    private GameObject ammoObject;
    [SerializeField]
    private GameObject ammoFlash;

    public bool isReady;

    [SerializeField]
    private Animator anim;
    private AnimatorStateInfo animStateInfo;

    [SerializeField]
    private bool isLife = true;
    [SerializeField]
    private BoxCollider2D boxCollider2D;
    [SerializeField]
    private Rigidbody2D rigidbody2D;
    [SerializeField]
    private AudioSource[] audioSource;
    [SerializeField]
    private GameObject defeatExplosionEffect;
    [SerializeField]
    private float effectCDTime;
    [SerializeField]
    private GameObject camera;


    private float zLine;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        animStateInfo = anim.GetCurrentAnimatorStateInfo(0);
        if (isShooting == false)
        {
            // The cooldown only runs between cycles and restarts from 0.1 after each shot. A
            // charge at time 0 fires at 1 and frees at 2, so the next charge begins near 2.1.
            shootCDTime -= 1 * Time.deltaTime;
        }

        if (isLife == true && isCanShootBigLaser == 0)
        {
            // Returns to Idle once the Shoot clip has played through once.
            if (animStateInfo.normalizedTime > 1.0f && animStateInfo.IsName("Shoot"))
            {
                anim.Play("Idle");
            }

            // isReady makes this schedule CanShootCheck a single time.
            if (this.transform.position.y == 4.5f && isReady == false)
            {
                isReady = true;
                Invoke("CanShootCheck", 1f);
            }

            if (isCanShoot == true)
            {
                // boxCollider2D is enabled only after CanShootCheck has run, and it is disabled
                // again on death.
                boxCollider2D.enabled = true;

                if (isShooting == false && shootCDTime < 0)
                {
                    isShooting = true;
                    shootCDTime = 0.1f;

                    ammoFlash.active = true;
                    ammoFlash.transform.DOScale(new Vector3(1, 1, 1), 1);


                    Invoke("Shooting", 1f);

                    anim.Play("Charging");
                    audioSource[0].Play();
                }
            }
        }
        else if (isLife == false)
        {
            effectCDTime -= 1 * Time.deltaTime;
            if (effectCDTime < 0)
            {
                effectCDTime = 0.1f;
                // Each explosion gets a z offset 0.01 below the previous one, so successive
                // explosions do not share one depth.
                GameObject explosionOBJ = Instantiate(defeatExplosionEffect, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + zLine), Quaternion.identity);
                explosionOBJ.active = true;
                audioSource[4].Play();
                zLine -= 0.01f;
            }
        }

        if(isCanShootBigLaser == 1)
        {
            isCanShootBigLaser = 2;
            // Pending Shooting and Shooted calls are cancelled so no normal shot fires during the
            // laser sequence.
            CancelInvoke("Shooting");
            CancelInvoke("Shooted");

            // Charge stages come at 0, 0.2 and 0.4 seconds, and the laser fires at 0.6.
            BigLaserCharge();
            Invoke("BigLaserCharge", 0.2f);
            Invoke("BigLaserCharge", 0.4f);
            Invoke("BigLaserShoot", 0.6f);
        }

    }

    /// <summary>
    /// Activates the next charge stage. Three calls starting from a bigLaserCount of 0 need
    /// bigLaserCharge to hold at least three objects.
    /// </summary>
    void BigLaserCharge()
    {
        bigLaserCharge[bigLaserCount].active = true;
        bigLaserCount += 1;
    }

    void BigLaserShoot()
    {
        bigLaser.active = true;
        
    }

    void Shooting()
    {
        audioSource[1].Play();
        anim.Play("Shoot");

        ammoFlash.active = false;
        ammoFlash.transform.localScale = new Vector3(0, 0, 0);

        // The flash is reset again and isShooting is cleared one second after the shot.
        Invoke("Shooted", 1f);


        Instantiate(ammoObject, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), Quaternion.identity);
    }

    void Shooted()
    {
        ammoFlash.transform.localScale = new Vector3(0, 0, 0);
        isShooting = false;
    }

    void CanShootCheck()
    {
        isCanShoot = true;
    }

    void BigExplosion()
    {
        audioSource[6].Play();
        var Preset = Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.ShakePresets[0];
        Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.Shake(Preset);

        Destroy(this.gameObject);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Touching Nell kills both sides. The shake plays only while the boss is still alive, and
        // the touching object's PlayerHurtZone is marked not alive. The boss is then pushed up and
        // right, falls with gravity 4 and explodes after 1.5 seconds.
        if (collision.name == "Nell")
        {
            if (isLife == true)
            {
                var Preset = Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.ShakePresets[Random.Range(0, Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.ShakePresets.Count)];
                Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.Shake(Preset);
            }
            Destroy(ammoFlash.gameObject);
            collision.transform.Find("PlayerHurtZone").GetComponent<IsLifeCheck>().isLife = false;
            isLife = false;
            CancelInvoke("Shooting");
            CancelInvoke("CanShootCheck");
            rigidbody2D.AddForce(new Vector2(200, 200));
            rigidbody2D.gravityScale = 4;
            boxCollider2D.enabled = false;
            audioSource[5].Play();
            Invoke("BigExplosion", 1.5f);
        }

        // Mouse-tagged colliders get the same death sequence, using their MouseHurtArea. Here the
        // boss explodes after 1 second, and camera rooms 0 and 4 are also resized.
        if (collision.tag == "Mouse")
        {
            if (isLife == true)
            {
                var Preset = Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.ShakePresets[Random.Range(0, Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.ShakePresets.Count)];
                Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.Shake(Preset);
            }

            Destroy(ammoFlash.gameObject);
            collision.transform.Find("MouseHurtArea").GetComponent<IsLifeCheck>().isLife = false;
            isLife = false;
            CancelInvoke("Shooting");
            CancelInvoke("CanShootCheck");
            rigidbody2D.AddForce(new Vector2(200, 200));
            rigidbody2D.gravityScale = 4;
            boxCollider2D.enabled = false;
            audioSource[5].Play();
            Invoke("BigExplosion", 1f);
            camera.GetComponent<Com.LuisPedroFonseca.ProCamera2D.ProCamera2DRooms>().Rooms[0].Dimensions.y = 0f;
            camera.GetComponent<Com.LuisPedroFonseca.ProCamera2D.ProCamera2DRooms>().Rooms[4].Dimensions.y = 1000f;

        }
    }
}
