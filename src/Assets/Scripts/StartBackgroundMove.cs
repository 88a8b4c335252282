using UnityEngine;

public class StartBackgroundMove : MonoBehaviour
{
    [SerializeField]
    private backgroundGroupScript backgroundGroupScript;
    
    // Start is called before the first frame update
    void Start()
    {
        Invoke("StartMove", 0.005f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void StartMove()
    {
        backgroundGroupScript.enabled = true;
    }
}
