/*
 * When isCreat becomes true, Update spawns a tarObj copy, activates tarObj2 and resets the flag.
 * CreateMouse then re-invokes itself every second, and nothing here cancels that chain.
 */
using UnityEngine;

public class CreatDashMouseScript : MonoBehaviour
{
    public bool isCreat;
    [SerializeField] GameObject tarObj;
    [SerializeField] GameObject tarObj2;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isCreat == true)
        {
            CreateMouse();
            tarObj2.active = true;
            isCreat = false;
        }
    }
    void CreateMouse()
    {
        GameObject newDrop = Instantiate(tarObj, new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z), Quaternion.identity);
        newDrop.active = true;
        Invoke("CreateMouse", 1);
    }
}
