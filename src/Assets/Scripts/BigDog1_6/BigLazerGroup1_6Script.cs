/*
 * Plays a large laser sweep. Start spins the group, widens its trigger area, queues one camera
 * shake and breaks twelve blocks in turn. Update then steps through item, up to two entries per
 * expired countdown, setting each entry's z to 0 and pushing head forward.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;

public class BigLazerGroup1_6Script : MonoBehaviour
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
    private CameraShakeCheck cameraShakeCheck;

    [SerializeField]
    private GameObject[] cubeBroken;
    [SerializeField]
    private int cubeBrokenCount;

    [SerializeField]
    private GameObject bigLazerTriggerArea;
    [SerializeField]
    private float speed;

    void Start()
    {
        transform.DORotate(new Vector3(0, 0, 360), 0.5f).SetDelay(0.2f).SetEase(Ease.InQuart);
        bigLazerTriggerArea.transform.DOScaleX(14.4f,0.2f);
        // Sets shakeTime on the CameraShakeCheck to 999.
        cameraShakeCheck.shakeTime = 999;
        Invoke("Shake", 1.0f);
        // Twelve calls 0.04 s apart, offset by speed. cubeBroken needs at least cubeBrokenCount +
        // 12 entries.
        Invoke("CubeBroke", 0.2f + speed);
        Invoke("CubeBroke", 0.24f + speed);
        Invoke("CubeBroke", 0.28f + speed);
        Invoke("CubeBroke", 0.32f + speed);
        Invoke("CubeBroke", 0.36f + speed);
        Invoke("CubeBroke", 0.4f + speed);
        Invoke("CubeBroke", 0.44f + speed);
        Invoke("CubeBroke", 0.48f + speed);
        Invoke("CubeBroke", 0.52f + speed);
        Invoke("CubeBroke", 0.56f + speed);
        Invoke("CubeBroke", 0.6f + speed);
        Invoke("CubeBroke", 0.64f + speed);
    }

    void Shake()
    {
        ShakePreset preset = ProCamera2DShake.Instance.ShakePresets[Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)];
        ProCamera2DShake.Instance.Shake(preset);
    }

    void CubeBroke()
    {
        // Each call activates the next cubeBroken entry in order.
        cubeBroken[cubeBrokenCount].active = true;
        cubeBrokenCount += 1;
    }
    // Update is called once per frame
    void Update()
    {
        if (countNumber < item.Length)
        {
            CDTime -= 1 * Time.deltaTime;

            // The countdown is reset to 0.002 s, so unless a frame is shorter than that it expires
            // again on the next frame. Example: 10 items take five expiries and move head 9 units
            // in x.
            if (CDTime < 0)
            {
                CDTime = 0.002f;
                item[countNumber].transform.localPosition = new Vector3(item[countNumber].transform.localPosition.x, item[countNumber].transform.localPosition.y, 0);
                countNumber += 1;
                head.transform.localPosition = new Vector3(head.transform.localPosition.x + 0.9f, head.transform.localPosition.y, head.transform.localPosition.z);

                // A second step in the same tick, guarded because the first may have reached the
                // end of item.
                if (countNumber < item.Length)
                {
                    item[countNumber].transform.localPosition = new Vector3(item[countNumber].transform.localPosition.x, item[countNumber].transform.localPosition.y, 0);
                    countNumber += 1;
                    head.transform.localPosition = new Vector3(head.transform.localPosition.x + 0.9f, head.transform.localPosition.y, head.transform.localPosition.z);
                }
            }
        }
    }
}
