/*
 * Launches a spinning object at a target: on the first frame the holder transform is turned once
 * to face the target, then each frame the inner object's local x grows by 20 per second and the
 * animation spins 600 degrees per frame, in the negative z direction unless the target starts to
 * the right.
 */
using UnityEngine;

public class QRCodeEnScript : MonoBehaviour
{
    [SerializeField] private GameObject qrAnim;
    [SerializeField] private GameObject qrObj;
    [SerializeField] private Transform qrTransform;
    [SerializeField] private Transform targetObj;
    [SerializeField] private bool isLeftRotation = true;
    private bool isTrackTarget = true;
    
    void Start()
    {
        if (qrTransform.position.x < targetObj.position.x)
        {
            isLeftRotation = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (isTrackTarget == true)
        {
            LookAt2D(targetObj);
            isTrackTarget = false;
        }
        qrObj.transform.localPosition = new Vector3(qrObj.transform.localPosition.x + 20 * Time.deltaTime, qrObj.transform.localPosition.y, qrObj.transform.localPosition.z);
        if (isLeftRotation == true)
        {
            qrAnim.transform.Rotate(new Vector3(0, 0, -600));
        }
        else
        {
            qrAnim.transform.Rotate(new Vector3(0, 0, 600));
        }
    }

    private void LookAt2D(Transform target)
    {
        Vector3 diff = target.position - qrTransform.position;
        // Atan2 gives the angle from the +x axis to the target, so a target straight above gives
        // 90 degrees and one to the left gives 180.
        float lookAtZAngle = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg;
        qrTransform.rotation = Quaternion.AngleAxis(lookAtZAngle, Vector3.forward);
    }
}
