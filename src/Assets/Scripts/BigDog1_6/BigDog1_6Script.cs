/*
 * Runs the boss's timed laser volley and the phase after its ammo runs out. When isLittleLaser is
 * 0, Start queues ten Action1 rounds. Each round plays the Shoot animation, pulses the launcher,
 * hides one ammo icon and updates the ammo UI. It then schedules Action1LaserShowX, which fires
 * one aim laser and decrements ammoCount. On the last round Action2 raises the head, and Shake
 * then starts the camera shake and the raise sound.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public class BigDog1_6Script : MonoBehaviour
{
    private AnimatorStateInfo animStateInfo;
    [SerializeField]
    private int ammoCount = 10;
    [SerializeField]
    private Animator anim;
    [SerializeField]
    private GameObject dogLaserLauncher;
    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private AudioSource audioSource2;

    [SerializeField]
    private GameObject[] aimObject;
    [SerializeField]
    private GameObject[] aimLaserObject;

    [SerializeField]
    private int isLittleLaser;

    [SerializeField]
    private bool isShoot;

    [SerializeField]
    private GameObject player;

    [SerializeField]
    private GameObject[] ammoUIGroup;
    [SerializeField]
    private BigDogAmmoUIShowScript bigDogAmmoUIShowScript;
    [SerializeField]
    private GameObject noAmmo;
    [SerializeField]
    private bool isNoAmmo;
    [SerializeField]
    private GameObject headGroup;
    [SerializeField]
    private GameObject[] head;
    [SerializeField]
    private GameObject block;

    [SerializeField]
    private AudioSource[] raiseSound;

    void Start()
    {
        if (isLittleLaser == 0)
        {
            // Ten calls 0.3 s apart, from 1.3 s to 4.0 s. With the default ammoCount of 10 this
            // fires exactly one round per shot.
            Invoke("Action1", 1.3f);
            Invoke("Action1", 1.6f);
            Invoke("Action1", 1.9f);
            Invoke("Action1", 2.2f);
            Invoke("Action1", 2.5f);
            Invoke("Action1", 2.8f);
            Invoke("Action1", 3.1f);
            Invoke("Action1", 3.4f);
            Invoke("Action1", 3.7f);
            Invoke("Action1", 4.0f);
        }
    }

    /// <summary>
    /// The same launcher pulse as Action1, but with no animation, sound or ammo change.
    /// </summary>
    public void Shoot()
    {
        // Grows the launcher's Y scale to 0.3 over 0.3 s. The second tween waits out that 0.3 s
        // before shrinking it back to 0.
        dogLaserLauncher.transform.DOScaleY(0.3f, 0.3f);
        dogLaserLauncher.transform.DOScaleY(0, 0.3f).SetDelay(0.3f);
    }

    void Update()
    {
        if (isLittleLaser == 0)
        {
            animStateInfo = anim.GetCurrentAnimatorStateInfo(0);
            // A normalizedTime above 1 means the state has played through once, so Shoot hands
            // over to Shooted and Shooted hands over to Idle.
            if (animStateInfo.normalizedTime > 1 && animStateInfo.IsName("Shoot"))
            {
                anim.Play("Shooted");
            }

            if (animStateInfo.normalizedTime > 1 && animStateInfo.IsName("Shooted"))
            {
                anim.Play("Idle");
            }
        }
    }
    
    void Action1()
    {
        anim.Play("Shoot");
        dogLaserLauncher.transform.DOScaleY(0.3f, 0.3f);
        dogLaserLauncher.transform.DOScaleY(0, 0.3f).SetDelay(0.3f);
        audioSource.Play();
        // Hides the icon for this round before the decrement. That decrement happens in
        // Action1LaserShowX 0.1 s later, so before the next round 0.3 s later.
        ammoUIGroup[ammoCount - 1].active = false;

        // Only the last round (ammoCount 1, at 4.0 s by default) starts the out-of-ammo phase, and
        // isNoAmmo keeps it to one Action2 call, 4 s later.
        if (ammoCount == 1 && isNoAmmo == false)
        {
            isNoAmmo = true;
            noAmmo.active = true;
            Invoke("Action2", 4.0f);
        }
        bigDogAmmoUIShowScript.ChangedAmmoUI();

        Invoke("Action1LaserShowX", 0.1f);
    }

    void Action2()
    {
        // head[0] rises over 0.5 s. head[1] drops after a 0.7 s delay and lands at 0.9 s, the
        // moment Shake is invoked.
        anim.Play("Body");
        headGroup.active = true;
        head[0].transform.DOLocalMoveY(10, 0.5f).SetEase(Ease.InQuad);
        head[1].transform.DOLocalMoveY(-5.5f, 0.2f).SetEase(Ease.InQuad).SetDelay(0.7f);
        Invoke("Shake", 0.9f);
    }

    void Shake()
    {
        block.active = true;
        raiseSound[0].Stop();
        raiseSound[1].Play();
        // Random.Range with int arguments excludes the upper bound, so the index always falls
        // inside the preset list.
        ShakePreset preset = ProCamera2DShake.Instance.ShakePresets[Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)];
        ProCamera2DShake.Instance.Shake(preset);
    }

    private void Action1LaserShowX()
    {
        if (ammoCount != 3)
        {
            // Places this round's laser at a random local x between -9.5 and 8.5 and keeps its
            // local y.
            aimLaserObject[ammoCount - 1].transform.localPosition = new Vector3(Random.Range(-9.5f, 8.5f), aimLaserObject[ammoCount - 1].transform.localPosition.y, 0);
            aimLaserObject[ammoCount - 1].transform.DOScaleY(0.3f, 0.3f);
            aimLaserObject[ammoCount - 1].transform.DOScaleY(0, 0.3f).SetDelay(0.5f);
        }

        if(ammoCount==3)
        {
            // With ammoCount 3 (the eighth round when starting from 10), the laser targets the
            // player's world x once the player is past x 80; otherwise it uses a random spot.
            if (player.transform.position.x > 80)
            {
                aimLaserObject[ammoCount - 1].transform.position = new Vector3(player.transform.position.x, aimLaserObject[ammoCount - 1].transform.localPosition.y, 0);
                aimLaserObject[ammoCount - 1].transform.DOScaleY(0.3f, 0.3f);
                aimLaserObject[ammoCount - 1].transform.DOScaleY(0, 0.3f).SetDelay(0.5f);
            }
            else
            {
                aimLaserObject[ammoCount - 1].transform.localPosition = new Vector3(Random.Range(-9.5f, 8.5f), aimLaserObject[ammoCount - 1].transform.localPosition.y, 0);
                aimLaserObject[ammoCount - 1].transform.DOScaleY(0.3f, 0.3f);
                aimLaserObject[ammoCount - 1].transform.DOScaleY(0, 0.3f).SetDelay(0.5f);
            }
        }
        // The decrement sits here rather than in Action1, so both methods use the same index for a
        // given round.
        ammoCount -= 1;
    }

    void Action1LaserShow()
    {
        audioSource2.Play();

        // Fires all five aim lasers at once after hiding the five aim sprites, so both arrays need
        // at least five entries.
        aimObject[0].GetComponent<SpriteRenderer>().enabled = false;
        aimObject[1].GetComponent<SpriteRenderer>().enabled = false;
        aimObject[2].GetComponent<SpriteRenderer>().enabled = false;
        aimObject[3].GetComponent<SpriteRenderer>().enabled = false;
        aimObject[4].GetComponent<SpriteRenderer>().enabled = false;

        aimLaserObject[0].transform.DOScaleY(0.3f, 0.3f);
        aimLaserObject[1].transform.DOScaleY(0.3f, 0.3f);
        aimLaserObject[2].transform.DOScaleY(0.3f, 0.3f);
        aimLaserObject[3].transform.DOScaleY(0.3f, 0.3f);
        aimLaserObject[4].transform.DOScaleY(0.3f, 0.3f);

        aimLaserObject[0].transform.DOScaleY(0, 0.3f).SetDelay(0.5f);
        aimLaserObject[1].transform.DOScaleY(0, 0.3f).SetDelay(0.5f);
        aimLaserObject[2].transform.DOScaleY(0, 0.3f).SetDelay(0.5f);
        aimLaserObject[3].transform.DOScaleY(0, 0.3f).SetDelay(0.5f);
        aimLaserObject[4].transform.DOScaleY(0, 0.3f).SetDelay(0.5f);
    }
}
