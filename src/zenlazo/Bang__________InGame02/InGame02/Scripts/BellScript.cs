using UnityEngine;

public class BellScript : MonoBehaviour
{
    public float chainEnd = 0.15f;

    [SerializeField]
    private GameObject tarObj;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void ConnectRopeEnd(Rigidbody2D endRB)
    {
        var hinge = gameObject.AddComponent<HingeJoint2D>();
        hinge.autoConfigureConnectedAnchor = false;
        hinge.connectedBody = endRB;
        hinge.anchor = Vector2.zero;
        hinge.connectedAnchor = new Vector2(0, chainEnd);
    }
    // Update is called once per frame
    void Update()
    {
        Vector3 lookDir = (tarObj.transform.position - transform.position).normalized;
        transform.right = lookDir;

    }
}
