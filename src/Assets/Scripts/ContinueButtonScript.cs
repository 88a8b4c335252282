/*
 * Drives a save-slot button. On Start it checks whether the save file for its slot number (1, 2 or
 * 3) exists. If it does, the button is labelled with the slot's name and marked usable. If not,
 * the label is blanked and the Button component is disabled. A click asks createSaveDataScript to
 * load the matching slot, but only when the file was found.
 */
using System;
using System.IO;
using MIAS.Common.Foundation.Utility;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ContinueButtonScript : NewGameButtonScript
{
    [SerializeField] bool isCanUse;
    // Use this for initialization
    void Start()
    {
        LoadData(number);
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Each slot branch sets JsonPath under Application.persistentDataPath and returns. The read at
    /// the end therefore runs only when number is outside 1 to 3, and JsonPath then keeps whatever
    /// value it already had.
    /// </summary>
    void LoadData(int number)
    {
        if (number == 1)
        {
            JsonPath = Application.persistentDataPath + "/DataX.json";
            if (File.Exists(JsonPath) == true)
            {
                text.text = "存档一";
                isCanUse = true;
                return;
            }
            else if (File.Exists(JsonPath) == false)
            {
                text.text = "";
                // Disabling the Button component stops clicks from reaching ButtonClick. isCanUse
                // is not set on this path.
                GetComponent<Button>().enabled = false;
                return;
            }
        }
        if (number == 2)
        {
            JsonPath = Application.persistentDataPath + "/DataY.json";
            if (File.Exists(JsonPath) == true)
            {
                text.text = "存档二";
                isCanUse = true;
                return;
            }
            else if (File.Exists(JsonPath) == false)
            {
                text.text = "";
                GetComponent<Button>().enabled = false;
                return;
            }
        }
        if (number == 3)
        {
            JsonPath = Application.persistentDataPath + "/DataZ.json";
            if (File.Exists(JsonPath) == true)
            {
                text.text = "存档三";
                isCanUse = true;
                return;
            }
            else if (File.Exists(JsonPath) == false)
            {
                text.text = "";
                GetComponent<Button>().enabled = false;
                return;
            }
        }

        // Newlines are stripped before decrypting, and the result is then parsed as GameSaveData.
        string str = File.ReadAllText(JsonPath);
        //解密数据
        string encryptCode = General.Decrypt(str.Replace("\n", ""), "00000000");
        GameSaveData data = JsonUtility.FromJson<GameSaveData>(encryptCode);
    }
    /// <summary>
    /// Slot 1 loads DataX, slot 2 DataY and slot 3 DataZ, matching the file names checked in
    /// LoadData.
    /// </summary>
    public void ButtonClick()
    {
        if (isCanUse == true)
        {
            if (number == 1)
            {
                createSaveDataScript.LoadDataX();
            }
            if (number == 2)
            {
                createSaveDataScript.LoadDataY();
            }
            if (number == 3)
            {
                createSaveDataScript.LoadDataZ();
            }
        }

    }
}
