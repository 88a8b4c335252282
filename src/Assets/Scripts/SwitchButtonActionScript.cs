using UnityEngine;

public class SwitchButtonActionScript : MonoBehaviour
{
    [SerializeField]Animator[] animButton;
    public int actionNumber;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


}
