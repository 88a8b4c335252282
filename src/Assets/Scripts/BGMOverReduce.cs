using UnityEngine;

public class BGMOverReduce : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(PlayerPrefs.GetInt("BGM_Loop")==2)
        {
            this.GetComponent<BGMVolumeCtrlScript>().enabled=false;
            this.GetComponent<AudioSource>().volume=0;
        }
    }
}
