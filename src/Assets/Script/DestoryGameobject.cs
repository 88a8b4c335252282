using UnityEngine;

public class DestoryGameobject : MonoBehaviour
{
    [SerializeField] private float destoryTime = 1f;

    [SerializeField] private bool isRealyDestory;

    [SerializeField] private bool isChangePoistion = true;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("DestroyNow", destoryTime);
    }

    void DestroyNow()
    {
        if (isRealyDestory)
        {
            Destroy(gameObject);
        }

        if (isChangePoistion)
        {
            transform.position = new Vector3(-10, 0, 0);
        }

        gameObject.active = false;
    }


    // Update is called once per frame
    void Update()
    {
    }
}
