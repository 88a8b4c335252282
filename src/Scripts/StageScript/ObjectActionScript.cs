/*
 * On start, if the inspector action key is exactly "1-3Base", hides the first linked object and
 * shows the second and third; other keys change nothing.
 */
using UnityEngine;

public class ObjectActionScript : MonoBehaviour
{
    [SerializeField] private GameObject[] actionObject;
    [SerializeField] private string actionNumber;
    void Start()
    {
        ActionScript();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void ActionScript()
    {
        if (actionNumber == "1-3Base")
        {
            actionObject[0].active = false;
            actionObject[1].active = true;
            actionObject[2].active = true;
        }
    }
}
