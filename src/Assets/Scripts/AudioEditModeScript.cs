using UnityEngine;

public class AudioEditModeScript : MonoBehaviour
{
    [SerializeField]GameObject uiHide;
    [SerializeField]bool isHide;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the press frame, so each press toggles once. The else-if
        // stops the second branch from undoing the first in the same frame. Note that isHide true
        // makes uiHide inactive.
        if(isHide&&Input.GetKey(KeyCode.I)&&Input.GetKeyDown(KeyCode.N))
        {
            isHide=false;
            uiHide.active=false;
        }
        else if(!isHide&&Input.GetKey(KeyCode.I)&&Input.GetKeyDown(KeyCode.N))
        {
            isHide=true;
            uiHide.active=true;
        }
        // Uses GetKey, so the wipe repeats every frame the keys are held.
        if(Input.GetKey(KeyCode.D)&&Input.GetKey(KeyCode.E)&&Input.GetKey(KeyCode.L))
        {
            PlayerPrefs.DeleteAll();
        }
        if(Input.GetKey(KeyCode.Space)&&Input.GetKey(KeyCode.C))
        {
            // Sets the road-show flags for 1-2 through 1-5 to 0 and the clear flags for 1-1
            // through 1-5, including 1-4.1, to 1.
            PlayerPrefs.SetInt("StageRoadShow1-2",0);
           PlayerPrefs.SetInt("StageRoadShow1-3",0);
           PlayerPrefs.SetInt("StageRoadShow1-4",0);
           PlayerPrefs.SetInt("StageRoadShow1-5",0);
           PlayerPrefs.SetInt("StageClear1-1",1);
           PlayerPrefs.SetInt("StageClear1-2",1);
           PlayerPrefs.SetInt("StageClear1-3",1);
           PlayerPrefs.SetInt("StageClear1-4",1);
           PlayerPrefs.SetInt("StageClear1-4.1",1);
           PlayerPrefs.SetInt("StageClear1-5",1);
        }
    }
}
