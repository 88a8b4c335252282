/*
 * Every 3 seconds, while target[1] is inactive, re-shows or respawns a gear. When isCtrl is set,
 * the loop is not started here.
 */
using UnityEngine;

public class CreateGear1_6Script : MonoBehaviour
{
    [SerializeField] GameObject[] target;
    [SerializeField] bool isCtrl;

    void Start()
    {
        if (isCtrl == false)
        {
            CreateGear();
        }
    }

    void Update()
    {

    }
    public void DestoryAllCreat()
    {
        Destroy(target[0].gameObject);
        Destroy(target[1].gameObject);
    }
    void CreateGear()
    {
        if (target[1].active == false)
        {
            // If accessing target[2] throws, for example because it was destroyed, a new copy of
            // target[0] is made and its GearAnim child becomes target[2].
            try
            {
                target[2].active = true;
            }
            catch
            {
                GameObject newObj = Instantiate(target[0], transform.position, Quaternion.identity);
                target[2] = newObj.transform.FindChild("GearAnim").gameObject;
            }
        }
        Invoke("CreateGear", 3);
    }
}
