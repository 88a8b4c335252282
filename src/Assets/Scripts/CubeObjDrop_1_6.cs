/*
 * After time seconds, launches the object with a random horizontal speed between -vFouceX and
 * vFouceX and an upward speed of vFouceY. It is also given an instant random rotation and is
 * destroyed 2 seconds later.
 */
using UnityEngine;
using DG.Tweening;
public class CubeObjDrop_1_6 : MonoBehaviour
{
    [SerializeField] float time;
    [SerializeField] float vFouceX = 2;
    [SerializeField] float vFouceY = 5;
    // Use this for initialization
    void Start()
    {
        Invoke("ObjActive", time);
    }
    void ObjActive()
    {
        GetComponent<Rigidbody2D>().velocity = new Vector2(Random.Range(-vFouceX, vFouceX), vFouceY);
        transform.DOLocalRotateQuaternion(new Quaternion(0, 0, Random.Range(-45, 45), 1), 0);
        Destroy(gameObject, 2);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
