using UnityEngine;

public class BGMPlayingCtrlScript : MonoBehaviour
{
    [SerializeField]BGMVolumeCtrlScript bGMVolumeCtrlScript;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        bGMVolumeCtrlScript.adjustVolume=transform.localPosition.x;
    }
}
