using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 存档按钮：空存档开新游戏，已有存档则读取
/// </summary>
public class NewGameButtonScript : MonoBehaviour
{
    public int number;//第几个存档 1~3
    public string JsonPath;
    public Text text;
    public CreateSaveDataScript createSaveDataScript;
    public bool isUse;//存档是否已存在
    [SerializeField]
    private FirstScenceButtonScript firstScenceButtonScript;

    void Start()
    {
        LoadData(number);
    }

    public void LoadData(int number)
    {
        JsonPath = Application.persistentDataPath + (number == 1 ? "/DataX.json" : number == 2 ? "/DataY.json" : "/DataZ.json");
        isUse = File.Exists(JsonPath);
        text.text = isUse ? "存档" + "一二三"[number - 1] : "新游戏";//与 ContinueButtonScript 的存档名相同
    }

    public void ButtonClick()
    {
        if (isUse == false)
        {
            if (number == 1) { createSaveDataScript.CreatSaveDataX(); }
            if (number == 2) { createSaveDataScript.CreatSaveDataY(); }
            if (number == 3) { createSaveDataScript.CreatSaveDataZ(); }
            firstScenceButtonScript.NewGame();
        }
        else
        {
            if (number == 1) { createSaveDataScript.LoadDataX(); }
            if (number == 2) { createSaveDataScript.LoadDataY(); }
            if (number == 3) { createSaveDataScript.LoadDataZ(); }
            firstScenceButtonScript.Continue(PlayerPrefs.GetInt("CitySceneClear") == 1 ? "1" : "city");
        }
    }
}
