using UnityEngine;

public class KeyMouseConveyorCheck1_4 : MonoBehaviour
{
    [SerializeField] GameObject tarKeyMouse;
    [SerializeField] GameObject[] targetObject;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (tarKeyMouse.transform.localPosition.x > 35.5f && tarKeyMouse.transform.localPosition.x < 45.5f && tarKeyMouse.transform.localPosition.y < -6.5f)
        {
            Destroy(targetObject[0].gameObject);
        }
    }
}
