using UnityEngine;

public class LockPositionY : MonoBehaviour
{
    [SerializeField]
    private float lockPositionY;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Overwrites y every frame, discarding any physics or animation change to y at each
        // Update.
        this.transform.position = new Vector3(this.transform.position.x, lockPositionY, this.transform.position.z);
    }
}
