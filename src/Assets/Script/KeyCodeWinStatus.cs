using UnityEngine;

public class KeyCodeWinStatus : MonoBehaviour
{
    [SerializeField] GameObject ctrlWin;
    public bool isCtrlWinOpen;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void CtrlWinOpen()
    {
        ctrlWin.active = true;
        isCtrlWinOpen = true;
    }

    private void OnDisable()
    {
        isCtrlWinOpen = false;
    }
}
