/*
 * When the object named Nell enters this trigger, runs the camera-bounds change chosen by
 * typeName. It then disables its own BoxCollider2D unless isRemove is false. Actions 1 and 2 give
 * the CameraFollow on tarObj[1] the same limits, and action 3 sets both limits to one point.
 */
using UnityEngine;

public class CityScene1FixScript : MonoBehaviour
{
    [SerializeField] private bool isRemove = true;
    [SerializeField] private GameObject[] tarObj;
    [SerializeField] private string typeName;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void ActionRun()
    {
        // A typeName other than "1", "2" or "3" runs no action, but the collider is still disabled
        // if isRemove is true.
        if (typeName == "1")
        {
            Action1();
        }
        if (typeName == "2")
        {
            Action2();
        }
        if (typeName == "3")
        {
            Action3();
        }
    }
    void Action0()
    {
        tarObj[0].GetComponent<Nell_Script>().isUseSpLayerStep = false;//修复尼尔脚步
    }
    void Action1()
    {
        tarObj[1].GetComponent<CameraFollow>().maxXAndY = new Vector2(500, 0);
        tarObj[1].GetComponent<CameraFollow>().mixXAndY = new Vector2(38f, 0);
    }
    void Action2()
    {
        tarObj[1].GetComponent<CameraFollow>().maxXAndY = new Vector2(500, 0);
        tarObj[1].GetComponent<CameraFollow>().mixXAndY = new Vector2(38f, 0);
    }
    void Action3()
    {
        // With maxXAndY and mixXAndY both set to (173.5, 20), the camera limits collapse to a
        // single point.
        tarObj[1].GetComponent<CameraFollow>().maxXAndY = new Vector2(173.5f, 20f);
        tarObj[1].GetComponent<CameraFollow>().mixXAndY = new Vector2(173.5f, 20f);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            ActionRun();
            // When isRemove is false the collider stays enabled, so the action repeats on every
            // entry.
            if (isRemove == true)
            {
                GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }

}
