/*
 * On Awake, reads the stored save-slot number and calls SaveDataX, SaveDataY or SaveDataZ for slot
 * 1, 2 or 3.
 */
using UnityEngine;

public class SaveDataScript : MonoBehaviour
{
    [SerializeField]
    CreateSaveDataScript createSaveDataScript;

    void Awake()
    {
        // GetInt returns 0 for a missing key, so no method is called.
        int saveDataNumber = PlayerPrefs.GetInt("SaveData");

        if (saveDataNumber == 1) { createSaveDataScript.SaveDataX(); }
        else if (saveDataNumber == 2) { createSaveDataScript.SaveDataY(); }
        else if (saveDataNumber == 3) { createSaveDataScript.SaveDataZ(); }

        print(PlayerPrefs.GetInt("StoryComplete1-1"));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
