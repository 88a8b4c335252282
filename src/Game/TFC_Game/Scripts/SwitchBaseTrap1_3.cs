/*
 * Trap that acts only while actionMode is 1: it removes the pillar object, aims Transform at
 * targetObj, slides Obj right and spins Anim. Touching a collider named Nell switches to mode 2,
 * which halts all of it.
 */
using UnityEngine;

public class SwitchBaseTrap1_3 : MonoBehaviour
{
    [SerializeField]
    GameObject Anim;
    [SerializeField]
    GameObject Obj;
    [SerializeField]
    Transform Transform;
    [SerializeField]
    Transform targetObj;
    [SerializeField]
    GameObject nellPillar;
    [SerializeField]
    bool isLeftRotation=true;
    bool isTrackTarget = true;
    public int actionMode;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (actionMode == 1)
        {
            try
            {
                Destroy(nellPillar);
            }
            catch
            {

            }
            LookAt2D(targetObj);
            // Moves 15 local units per second along x, scaled by deltaTime.
            Obj.transform.localPosition = new Vector3(Obj.transform.localPosition.x + 15* Time.deltaTime, Obj.transform.localPosition.y, Obj.transform.localPosition.z);
            if (isLeftRotation)
            {
                // Spins by a fixed 600 degrees per frame, in the direction set by isLeftRotation.
                Anim.transform.Rotate(new Vector3(0, 0, -600f));
            }
            else
            {
                Anim.transform.Rotate(new Vector3(0, 0, 600f));
            }
        }
    }
    private void LookAt2D(Transform target)
    {
        Vector3 dir = target.position - Transform.position;

        // Atan2 gives the direction's angle from +x; for example, dir (0,1) yields 90 degrees,
        // which is applied about the z axis.
        float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;

        Transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.name== "Nell")
        {
            actionMode = 2;
        }
    }
}
