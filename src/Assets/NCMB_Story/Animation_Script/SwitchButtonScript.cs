/*
 * A switch that shows its button UI while an object named "Nell" stays in its trigger and hides it
 * when that object leaves. Every frame the Animator is set to the open or closed clip that matches
 * isButtonOpen. When SwitchPush is called, it runs ButtonOpen or ButtonClose depending on that
 * flag. Each of those picks a branch by the actionNumber string and acts on targetObject entries
 * by index, so the array layout must match what that branch reads. Some branches schedule
 * follow-up methods by name with Invoke, and those methods read the same slots.
 */
using UnityEngine;
using DG.Tweening;

public class SwitchButtonScript : MonoBehaviour
{
    public GameObject switchButton, switchButtonGroup;

    /// <summary>
    /// Chooses which branch runs. A value that matches no branch makes ButtonOpen do nothing, but
    /// ButtonClose still fades targetObject[0]'s AudioSource.
    /// </summary>
    [SerializeField] string actionNumber;

    /// <summary>
    /// isButtonOpen decides which method the next push runs. Most open branches set it to false
    /// after acting. The 1-4-5 branch leaves it true, so that switch can fire again.
    /// </summary>
    [SerializeField] bool isButtonOpen = true, isCanOpen = true, isCanClose = true;

    [SerializeField] Animator anim;
    [SerializeField] AudioSource audioSource;

    /// <summary>
    /// What each slot means depends on actionNumber. For example, 1-6-3 and its callbacks read
    /// indices 0 through 10, so that setup needs at least 11 entries.
    /// </summary>
    [SerializeField] GameObject[] targetObject;
    /// <summary>
    /// Index 0 plays at the moment of the push. Index 1 plays from the delayed CameraShake and
    /// CancelJumpForce callbacks.
    /// </summary>
    [SerializeField] AudioSource[] switchButtonSound;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        ButtonCheckAnim();
    }

    void ButtonCheckAnim()
    {
        if(isButtonOpen)
        {
            anim.Play("switch-LROpen");
        }
        else if(!isButtonOpen)
        {
            anim.Play("switch-LRClose");
        }
    }
    public void SwitchPush()
    {
        if(isButtonOpen)
        {
            // The flag is read before the push, so an open switch closes on the next push only if
            // its branch flipped the flag.
            ButtonOpen();
        }
        else if (!isButtonOpen)
        {
            ButtonClose();
        }
    }

    void ButtonOpen()
    {
        // One-shot release: it frees the object held by MouseScript and starts the footboard. It
        // then turns off its own collider and button so it cannot be pressed again.
        if (actionNumber == "1-4-1")
        {
            Destroy(targetObject[0].gameObject);
            // If reading slot 4's AudioSource throws, for example because slot 4 is null or
            // already destroyed, slot 5's AudioSource is stopped instead.
            try
            {
                targetObject[4].GetComponent<AudioSource>().Stop();
            }
            catch
            {
                targetObject[5].GetComponent<AudioSource>().Stop();
            }
            targetObject[1].GetComponent<MouseScript>().isCatch = false;
            targetObject[2].GetComponent<Animator>().Play("Footboard(Active)");
            audioSource.Play();
            isButtonOpen = false;

            // Any exception here is swallowed. Slot 4 gets rotation frozen and a downward velocity
            // of 1 unit per second, so it starts to fall.
            try
            {
                Destroy(targetObject[3]);
                try
                {
                    targetObject[4].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
                    targetObject[4].GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1);
                }
                catch
                {
                }
            }
            catch
            {
            }
            // 如果初次觸及按鈕機器設為未啟動
            this.GetComponent<BoxCollider2D>().enabled = false;
            switchButton.active = false;
        }
        else if (actionNumber == "1-4-2")
        {
            // The compare is exact. A push during the 2-second tween finds y between 0 and -4 and
            // is ignored. ButtonClose checks for -4 and moves it back to 0.
            if (targetObject[0].transform.localPosition.y == 0)
            {
                targetObject[0].transform.DOLocalMoveY(-4, 2);

                audioSource.Play();
                isButtonOpen = false;
            }
        }
        else if (actionNumber == "1-4-3")
        {
            if (targetObject[0].transform.localPosition.y == 0)
            {
                targetObject[0].transform.DOLocalMoveY(4, 2);

                audioSource.Play();
                isButtonOpen = false;
            }
        }
        else if (actionNumber == "1-4-4")
        {
            if (targetObject[0].transform.localPosition.x == 0)
            {
                targetObject[0].transform.DOLocalMoveX(-5, 2);

                audioSource.Play();
                isButtonOpen = false;
            }
        }
        else if (actionNumber == "1-4-5")
        {
            // This only fires when y is exactly 5. It snaps to 0 in 0.1s, waits until 0.5s, then
            // rises back to 5 over 0.8s, so it is back at 1.3s. Slot 1 is on for the first 0.5s.
            if (targetObject[0].transform.localPosition.y == 5)
            {
                targetObject[0].transform.DOLocalMoveY(0, 0.1f).SetEase(Ease.Linear);
                targetObject[0].transform.DOLocalMoveY(5, 0.8f).SetEase(Ease.Linear).SetDelay(0.5f);

                targetObject[1].active = true;

                audioSource.Play();
                switchButtonSound[0].Play();
                
                // Invoke finds these methods by their string names. CameraShake reads slot 2 as a
                // CameraShakeCheck.
                Invoke("CancelDeadArea", 0.5f);
                Invoke("CameraShake", 0.1f);
            }
        }
        else if (actionNumber == "1-4-6")
        {
            // It moves from x 260 to 234.5 in 0.1s and returns after 0.5s. Meanwhile slot 1 is off
            // and slots 3 and 4 are on; CancelJumpForce swaps them back at 0.5s.
            if (targetObject[0].transform.localPosition.x == 260)
            {
                targetObject[0].transform.DOLocalMoveX(234.5f, 0.1f).SetEase(Ease.Linear);
                targetObject[0].transform.DOLocalMoveX(260, 0.4f).SetEase(Ease.Linear).SetDelay(0.5f);

                targetObject[1].active = false;
                targetObject[3].active = true;
                targetObject[4].active = true;

                audioSource.Play();
                switchButtonSound[0].Play();
                
                Invoke("CancelJumpForce", 0.5f);
                Invoke("CameraShake", 0.1f);

                isButtonOpen = false;

                this.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        else if (actionNumber == "1-4-7")
        {
            targetObject[0].GetComponent<CreatDashMouseScript>().isCreat = true;

            isButtonOpen = false;
        }
        else if(actionNumber == "1-6-1")
        {
            targetObject[0].active = true;
            isButtonOpen = false;
            audioSource.Play();
        }
        else if (actionNumber == "1-6-2")
        {
            targetObject[0].active = true;
            isButtonOpen = false;
            audioSource.Play();
        }
        else if (actionNumber == "1-6-3")
        {
            // Timeline: slots 0 and 1 grow over 0–0.25s. Slot 1 moves to world x 248.3 over
            // 0.25–1.75s, and slot 0 shrinks over 1.75–2.0s. Slot 4 hides at 1.4s, and the 2.0s
            // callback resets slot 7's shakeTime from 8 to 0.
            targetObject[0].transform.DOScaleY(1, 0.25f);
            targetObject[1].transform.DOScaleY(1, 0.25f);

            targetObject[1].transform.DOMoveX(248.3f, 1.5f).SetEase(Ease.InCubic).SetDelay(0.25f);
            targetObject[0].transform.DOScaleY(0, 0.25f).SetDelay(1.75f);

            

            targetObject[2].GetComponent<AudioSource>().Play();
            targetObject[3].GetComponent<Animator>().Play("ShootLoop");
            targetObject[9].GetComponent<Animator>().Play("ShootLoop");
            isButtonOpen = false;

            targetObject[9].GetComponent<SpriteRenderer>().DOFade(1, 2);

            Invoke("Action1_6_3",1.4f);
            Invoke("Action1_6_3X", 2.0f);
            targetObject[7].GetComponent<CameraShakeCheck>().shakeTime = 8;
        }
    }
    void Action1_6_3()
    {
        targetObject[4].active = false;
    }
    void Action1_6_3X()
    {
        // After this, slot 5 is a root object, so it no longer moves or turns off with its former
        // parent.
        targetObject[5].transform.parent = null;
        targetObject[5].active = true;
        targetObject[6].GetComponent<AudioSource>().Play();
        targetObject[7].GetComponent<CameraShakeCheck>().shakeTime = 0;

        // Random.Range with ints excludes the upper bound, so the index runs from 0 to Count-1. An
        // empty preset list would throw here.
        var shakePreset = Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.ShakePresets[Random.Range(0, Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.ShakePresets.Count)];
        Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.Shake(shakePreset);

        targetObject[10].transform.parent = null;
        targetObject[10].active = true;
        // Launches slot 10 upward at 10 units per second.
        targetObject[10].GetComponent<Rigidbody2D>().velocity = new Vector2(0,10);
        targetObject[8].active = false;
    }
    void CameraShake()
    {
        targetObject[2].GetComponent<CameraShakeCheck>().shakeTime = 1;
        switchButtonSound[1].Play();
    }
    void CancelJumpForce()
    {
        targetObject[1].active = true;
        targetObject[3].active = false;
        targetObject[4].active = false;
        switchButtonSound[1].Play();
    }
    void CancelDeadArea()
    {
        targetObject[1].active = false;
    }
    void ButtonClose()
    {
        if (actionNumber == "1-4-2")
        {
            if (targetObject[0].transform.localPosition.y == -4)
            {
                targetObject[0].transform.DOLocalMoveY(0, 2);

                audioSource.Play();
                isButtonOpen = true;
            }
        }
        else if (actionNumber == "1-4-3")
        {
            if (targetObject[0].transform.localPosition.y == 4)
            {
                targetObject[0].transform.DOLocalMoveY(0, 2);

                audioSource.Play();
                isButtonOpen = true;
            }
        }
        else if (actionNumber == "1-4-4")
        {
            if (targetObject[0].transform.localPosition.x == -5)
            {
                targetObject[0].transform.DOLocalMoveX(0, 2);

                audioSource.Play();
                isButtonOpen = true;
            }
        }

        // This runs after every ButtonClose, whatever the branch and even when no position check
        // passed.
        targetObject[0].GetComponent<AudioSource>().DOFade(0, 1);
    }

    void OnTriggerStay2D(Collider2D collision)
    {
        // Matches the exact GameObject name, not a tag.
        if(collision.name == "Nell")
        {
            switchButton.active = true;
            switchButtonGroup.active = true;
        }
    }
    void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.name == "Nell")
        {
            switchButton.active = false;
            switchButtonGroup.active = false;
        }
    }

}
