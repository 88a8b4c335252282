/*
 * Runs one of two laser effects chosen by actionNumber, while Update reveals item entries two per
 * expired countdown and moves head 1 unit for each. Action 0 widens the trigger area, shakes the
 * camera five times, enables trapCollider at 1.95 s and collapses the beam over the next 0.5 s.
 * Action 1 is a 0.4 s flash.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;

public class BigLazerGroup1_6XScript : MonoBehaviour
{
    [SerializeField]
    private GameObject head;
    [SerializeField]
    private GameObject[] item;
    [SerializeField]
    private float CDTime;
    [SerializeField]
    private int countNumber;

    [SerializeField]
    private GameObject bigLazerTriggerArea;

    [SerializeField]
    private GameObject trapCollider;
    [SerializeField]
    private int actionNumber;

    void Start()
    {
        if(actionNumber==0)
        {
            bigLazerTriggerArea.transform.DOScaleX(18.6f, 0.2f);
            // One immediate shake plus four more at 0.5 s intervals, ending at 2.0 s.
            Shake();
            Invoke("Shake", 0.5f);
            Invoke("Shake", 1.0f);
            Invoke("Shake", 1.5f);
            Invoke("Shake", 2.0f);
            // The trap turns on at the same 1.95 s mark at which the Y-scale collapse begins.
            Invoke("CreateTrap", 1.95f); 
            transform.DOScaleY(0, 0.5f).SetDelay(1.95f).SetEase(Ease.InQuart);
        }

        if (actionNumber == 1)
        {
            // Scales Y to 0.5 over 0.2 s, then back to 0 after a 0.2 s delay.
            transform.DOScaleY(0.5f, 0.2f).SetEase(Ease.InQuart);
            transform.DOScaleY(0, 0.2f).SetDelay(0.2f).SetEase(Ease.InQuart);
        }
    }

    void Update()
    {
        if(countNumber<item.Length)
        {
            CDTime -= 1 * Time.deltaTime;

            if(CDTime<0)
            {
                CDTime = 0.002f;
                item[countNumber].transform.localPosition = new Vector3(item[countNumber].transform.localPosition.x, item[countNumber].transform.localPosition.y,0);
                countNumber += 1;
                head.transform.localPosition = new Vector3(head.transform.localPosition.x + 1f, head.transform.localPosition.y, head.transform.localPosition.z);

                if (countNumber < item.Length)
                {
                    item[countNumber].transform.localPosition = new Vector3(item[countNumber].transform.localPosition.x, item[countNumber].transform.localPosition.y, 0);
                    countNumber += 1;
                    head.transform.localPosition = new Vector3(head.transform.localPosition.x + 1f, head.transform.localPosition.y, head.transform.localPosition.z);
                }
            }
        }
    }

    void CreateTrap()
    {
        trapCollider.active = true;
    }

    void Shake()
    {
        // Always uses the first preset, so the list must not be empty.
        ShakePreset preset = ProCamera2DShake.Instance.ShakePresets[0];
        ProCamera2DShake.Instance.Shake(preset);
    }
}
