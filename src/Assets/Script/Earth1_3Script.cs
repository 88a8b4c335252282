/*
 * modeNumber picks one of three timed sequences, which Start schedules with DOTween and Invoke.
 * Mode 0 shakes until 3 seconds and then shrinks to 0.8. At 3.125 seconds it swaps earhtGroup for
 * htraeGroup, hides groundMove, plays bo, and half a second later sets nellLife.isLife to false.
 * Also in mode 0, Update lowers the BGM and groundMove volumes and jitters the local position.
 * Mode 1 is a quick scale pop. Mode 2 squashes and stretches at 3.125 seconds, plays Moon2 and
 * flashes sigma.
 */
using DG.Tweening;
using UnityEngine;

public class Earth1_3Script : MonoBehaviour
{
    public bool isShake;
    [SerializeField] private float range = 0.1f;
    [SerializeField] private int modeNumber;
    [SerializeField] private GameObject earhtGroup;
    [SerializeField] private GameObject htraeGroup;
    private Animator animator;
    [SerializeField] private GameObject sigma;
    [SerializeField] private IsLifeCheck nellLife;
    [SerializeField] private BGMVolumeCtrlScript BGM;
    [SerializeField] private BGMVolumeCtrlScript GroundMove;
    [SerializeField] private AudioSource bo;

    void Start()
    {
        if (modeNumber == 0)
        {
            transform.DOScale(new Vector2(0.8f, 0.8f), 0.125f).SetDelay(3);
            Invoke("Cancel", 3f);
            Invoke("HtraeShow", 3.125f);
            // Stores IsSettingOpen as 1 when this sequence starts.
            PlayerPrefs.SetInt("IsSettingOpen", 1);
            // Looks up scene objects named BGM and groundMove, replacing whatever references were
            // set in the Inspector.
            BGM = GameObject.Find("BGM").GetComponent<BGMVolumeCtrlScript>();
            GroundMove = GameObject.Find("groundMove").GetComponent<BGMVolumeCtrlScript>();
        }

        if (modeNumber == 1)
        {
            transform.DOScale(new Vector2(1.1f, 1.1f), 0.04f);
            // Delayed by 0.04 seconds so it begins as the pop ends; the whole pop lasts 0.125
            // seconds.
            transform.DOScale(new Vector2(1f, 1f), 0.085f).SetDelay(0.04f);
        }

        if (modeNumber == 2)
        {
            animator = GetComponent<Animator>();
            // Three 0.04-second tweens, chained by their delays, run from 3.125 to 3.245 seconds.
            transform.DOScale(new Vector2(1.1f, 0.9f), 0.04f).SetDelay(3.125f);
            transform.DOScale(new Vector2(0.9f, 1.1f), 0.04f).SetDelay(3.165f);
            transform.DOScale(new Vector2(1f, 1f), 0.04f).SetDelay(3.205f);

            Invoke("AnimShow", 3.165f);
            Invoke("ShowSigma", 3.205f);
            // sigma stays visible from 3.205 to 3.285 seconds, which is 0.08 seconds.
            Invoke("CloseSigma", 3.285f);
        }
    }

    void ReStartBGM()
    {
    }

    void CloseSigma()
    {
        sigma.active = false;
    }

    void ShowSigma()
    {
        sigma.active = true;
    }

    void AnimShow()
    {
        animator.Play("Moon2");
    }


    void Cancel()
    {
        isShake = false;
    }

    void HtraeShow()
    {
        GroundMove.gameObject.active = false;
        bo.Play();
        htraeGroup.active = true;
        earhtGroup.active = false;
        Invoke("LifeFalse", 0.5f);
    }

    void LifeFalse()
    {
        nellLife.isLife = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (modeNumber == 0)
        {
            // Exceptions from the volume code are swallowed, so the shake code below still runs
            // every frame.
            try
            {
                if (BGM.adjustVolume <= 0)
                {
                    try
                    {
                        Destroy(BGM.gameObject);
                    }
                    catch
                    {
                    }

                    PlayerPrefs.SetInt("BGM_Loop", 0);
                }
                else
                {
                    try
                    {
                        // Fades at 0.5 per second. For example, a volume of 1 reaches 0 after two
                        // seconds, and then BGM is destroyed and BGM_Loop is stored as 0.
                        BGM.adjustVolume -= 0.5f * Time.deltaTime;
                        GroundMove.adjustVolume -= 0.5f * Time.deltaTime;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }


            float newX = transform.localPosition.x;
            float newY = transform.localPosition.y;
            // Clamping to the range 0 to 0 always yields 0, so the shake centres on the local
            // origin.
            newX = Mathf.Clamp(newX, 0, 0);
            newY = Mathf.Clamp(newY, 0, 0);
            if (isShake)
            {
                // The range grows by 0.1 per second up to 0.3; starting from 0.1, it reaches the
                // cap after two seconds.
                range = Mathf.Min(range + 0.1f * Time.deltaTime, 0.3f);
                // The offset is -0.025 plus range times a random value times 2. At range 0.3, that
                // spans -0.025 to 0.575.
                transform.localPosition = new Vector3(newX + (-0.025f + range * Random.value * 2),
                    newY + (-0.025f + range * Random.value * 2), transform.localPosition.z);
                if (Mathf.Abs(transform.localPosition.x - newX) > 1f)
                {
                    transform.localPosition = new Vector3(newX, newY, transform.localPosition.z);
                }

                if (Mathf.Abs(transform.localPosition.y - newY) > 1f)
                {
                    transform.localPosition = new Vector3(newX, newY, transform.localPosition.z);
                }
            }
            else
            {
                // When not shaking, the object is held at the origin.
                transform.localPosition = new Vector3(newX, newY, transform.localPosition.z);
            }
        }
    }
}
