/*
 * Drives a training dummy from a shared life flag. While the flag is false, the dummy plays a hurt
 * animation. Once that clip is 95 percent done, it sets the flag back to true. Each drop of the
 * flag seen while the dummy is idle counts as one hit. With isChanged set, these hits recolour a
 * fan light until the eighth hit sends the dummy upward and reveals the information object.
 */
using UnityEngine;
using DG.Tweening;

public class FakeDummyScript : MonoBehaviour
{
    [SerializeField] private Animator anim;

    [SerializeField] private IsLifeCheck isLifeCheck;

    private AnimatorStateInfo animStateInfo;

    [SerializeField] private GameObject fanLight;

    [SerializeField] private bool isHurt;

    [SerializeField] private bool isChanged;

    /// <summary>
    /// Hits counted so far, exposed through GetChangedNumber.
    /// </summary>
    [SerializeField] private int changedNumber;

    [SerializeField] private GameObject information;

    [SerializeField] private AudioSource upSound;

    [SerializeField] private Sprite[] lightSprite;

    [SerializeField] private SpriteRenderer light;

    [SerializeField] private SpriteRenderer light2;

    void Start()
    {

    }

    public int GetChangedNumber()
    {
        return changedNumber;
    }

    void Update()
    {
        // This is read before the Play calls below, so the later checks see the state the animator
        // was in when this frame began.
        animStateInfo = anim.GetCurrentAnimatorStateInfo(0);

        if (isLifeCheck.isLife == false)
        {
            anim.Play("DummyHurt");

            // When the seventh hit turns into the eighth, this runs before the increment, so
            // fanLight is already active for the check at the final step.
            if (changedNumber < 8)
            {
                fanLight.SetActive(true);
            }

            light.sprite = lightSprite[1];
        }
        else if (isLifeCheck.isLife)
        {
            anim.Play("DummyIdle");
        }

        // Ends the hurt phase, so the next frame plays DummyIdle again.
        if (animStateInfo.IsName("DummyHurt") && animStateInfo.normalizedTime > 0.95f)
        {
            isLifeCheck.isLife = true;
        }

        // The count only rises while the state read this frame is still idle. Once DummyHurt is
        // playing, this branch is skipped, so one drop of the flag normally adds one hit.
        if (animStateInfo.IsName("DummyIdle"))
        {
            if (isLifeCheck.isLife == false)
            {
                changedNumber++;

                if (changedNumber == 2 && isChanged)
                {
                    fanLight.GetComponent<SpriteRenderer>().color = new Color(0, 255, 255);
                }

                if (changedNumber == 3 && isChanged)
                {
                    fanLight.GetComponent<SpriteRenderer>().color = new Color(255, 255, 0);
                }

                if (changedNumber == 4 && isChanged)
                {
                    fanLight.GetComponent<SpriteRenderer>().color = new Color(255, 0, 0);
                }

                if (changedNumber == 5 && isChanged)
                {
                    fanLight.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0);
                }

                if (changedNumber == 6 && isChanged)
                {
                    fanLight.GetComponent<SpriteRenderer>().color = new Color(0, 255, 133);
                }

                if (changedNumber == 7 && isChanged)
                {
                    fanLight.GetComponent<SpriteRenderer>().color = new Color(255, 133, 0);
                }

                // Worked case: the count is 7 when a hit lands. The fan light is switched on
                // above, and the count becomes 8. This branch then fires and hides the fan light,
                // so it cannot fire a second time.
                if (changedNumber == 8 && isChanged && fanLight.activeSelf == true)
                {
                    isLifeCheck.isLife = false;

                    upSound.Play();

                    fanLight.gameObject.SetActive(false);

                    isLifeCheck.gameObject.SetActive(false);

                    light.gameObject.SetActive(false);

                    light2.gameObject.SetActive(true);

                    // Detached so the second light stays in place while the dummy rises to y = 9
                    // over one second.
                    light2.transform.parent = null;

                    transform.DOMoveY(9f, 1f);

                    information.SetActive(true);
                }
            }
        }
    }
}
