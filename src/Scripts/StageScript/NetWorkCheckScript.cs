using UnityEngine;

public class NetWorkCheckScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        switch (Application.internetReachability)
        {
            case NetworkReachability.NotReachable:
                break;
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                break;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                break;
        }
    }
}
