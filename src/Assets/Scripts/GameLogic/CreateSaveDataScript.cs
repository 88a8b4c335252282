/*
 * Keeps three save slots, each an encrypted JSON file (DataX.json, DataY.json, DataZ.json) under
 * Application.persistentDataPath, in step with the game's PlayerPrefs keys. The CreatSaveData
 * methods write a new-game save built by NewData and then, half a second later, load it back into
 * PlayerPrefs. The SaveData methods write the current PlayerPrefs values gathered by SaveData.
 * Both paths build the JSON by hand, strip line feeds, encrypt with SaveKey and write it as one
 * line. The LoadData methods do the reverse: read, strip line feeds, decrypt, parse into
 * GameSaveData with JsonUtility, copy the fields into PlayerPrefs and store the slot number under
 * the "SaveData" key.
 */
using MIAS.Common.Foundation.Utility;
using UnityEngine;
using UnityEngine.UI;

public class CreateSaveDataScript : MonoBehaviour
{
    /// <summary>
    /// Passed to both General.Encrypt and General.Decrypt, so all three slot files are written and
    /// read back with this one key.
    /// </summary>
    private const string SaveKey = "SAVE_KEY_PLACEHOLDER";

    /// <summary>
    /// Each path is rebuilt at the start of every method that uses it, so no method has to run
    /// first to set it.
    /// </summary>
    private string JsonPathX;
    private string JsonPathY;
    private string JsonPathZ;

    [SerializeField] private GameSaveData gameSaveData;

    /// <summary>
    /// text1 shows the plain JSON from SaveData, LoadDataY and LoadDataZ, and text3 shows the coin
    /// count from LoadDataX; every write to them is wrapped in try/catch, so saving and loading
    /// still work when they are not assigned.
    /// </summary>
    [SerializeField] private Text text1;           //加密
    [SerializeField] private Text text2;           //解密
    [SerializeField] private Text text3;           //存档金币

    /// <summary>
    /// Set only by LoadDataX from the decrypted save; loading slot Y or Z leaves it unchanged.
    /// </summary>
    private int coin;

    //加密后报错，发现实际读取数据中的文章有多余的字母
    //这是回车产生的，倒入数据前进行删除操作

    void Awake()
    {

    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Resets slot X to a new game: writes the default save from NewData, then schedules LoadDataX
    /// so that PlayerPrefs take on those defaults.
    /// </summary>
    public void CreatSaveDataX()
    {
        JsonPathX = Application.persistentDataPath + "/DataX.json";
        try         //尝试删除该目录已到达删除原有文件的目的
        {
            // Deleting first means the append-mode writer below starts from an empty file, so the
            // new save replaces the old one instead of adding to it; any exception from Delete is
            // swallowed and writing goes on.
            System.IO.File.Delete(JsonPathX);
        }
        catch (System.Exception ex)     //文件不存在就会报错，try-catch使用以防代码崩溃
        {
        }
        // The second argument opens the file in append mode; because the old file was just
        // deleted, the file ends up holding only the single encrypted line written below.
        System.IO.StreamWriter sw = new System.IO.StreamWriter
            (Application.persistentDataPath + "/DataX.json", true);

        // NewData puts a line feed after every entry. Removing them turns
        // "{\n\"citySceneClear\":0,\n..." into "{\"citySceneClear\":0,...", which JsonUtility
        // parses the same way.
        string data = NewData().Replace("\n", "");
        data = General.Encrypt(data, SaveKey);

        // WriteLine ends the file with a line terminator after the ciphertext, which the LoadData
        // methods strip before decrypting.
        sw.WriteLine(data);
        // Close flushes the text and releases the file, so the load scheduled below can open it.
        sw.Close();
        sw.Dispose();

        // Invoke finds the method by this name string after 0.5 seconds, so renaming LoadDataX
        // without changing the string stops the automatic load without any compile error.
        Invoke("LoadDataX",0.5f);
    }

    /// <summary>
    /// Same write steps as CreatSaveDataX, but with the player's current PlayerPrefs values from
    /// SaveData and no reload afterwards, since PlayerPrefs already hold those values.
    /// </summary>
    public void SaveDataX()
    {
        JsonPathX = Application.persistentDataPath + "/DataX.json";
        try         //尝试删除该目录已到达删除原有文件的目的
        {
            System.IO.File.Delete(JsonPathX);
        }
        catch (System.Exception ex)     //文件不存在就会报错，try-catch使用以防代码崩溃
        {
        }
        System.IO.StreamWriter sw = new System.IO.StreamWriter
            (Application.persistentDataPath + "/DataX.json", true);

        string data = SaveData().Replace("\n", "");
        data = General.Encrypt(data, SaveKey);

        sw.WriteLine(data);
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// Same as CreatSaveDataX for slot Y: writes DataY.json and schedules LoadDataY.
    /// </summary>
    public void CreatSaveDataY()
    {
        JsonPathY = Application.persistentDataPath + "/DataY.json";
        try         //尝试删除该目录已到达删除原有文件的目的
        {
            System.IO.File.Delete(JsonPathY);
        }
        catch (System.Exception ex)     //文件不存在就会报错，try-catch使用以防代码崩溃
        {
        }
        System.IO.StreamWriter sw = new System.IO.StreamWriter
            (Application.persistentDataPath + "/DataY.json", true);

        string data = NewData().Replace("\n", "");
        data = General.Encrypt(data, SaveKey);

        sw.WriteLine(data);
        sw.Close();
        sw.Dispose();

        Invoke("LoadDataY", 0.5f);
    }

    /// <summary>
    /// Same as SaveDataX, writing the current values to DataY.json.
    /// </summary>
    public void SaveDataY()
    {
        JsonPathY = Application.persistentDataPath + "/DataY.json";
        try         //尝试删除该目录已到达删除原有文件的目的
        {
            System.IO.File.Delete(JsonPathY);
        }
        catch (System.Exception ex)     //文件不存在就会报错，try-catch使用以防代码崩溃
        {
        }
        System.IO.StreamWriter sw = new System.IO.StreamWriter
            (Application.persistentDataPath + "/DataY.json", true);

        string data = SaveData().Replace("\n", "");
        data = General.Encrypt(data, SaveKey);

        sw.WriteLine(data);
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// Same as CreatSaveDataX for slot Z: writes DataZ.json and schedules LoadDataZ.
    /// </summary>
    public void CreatSaveDataZ()
    {
        JsonPathZ = Application.persistentDataPath + "/DataZ.json";
        try         //尝试删除该目录已到达删除原有文件的目的
        {
            System.IO.File.Delete(JsonPathZ);
        }
        catch (System.Exception ex)     //文件不存在就会报错，try-catch使用以防代码崩溃
        {
        }
        System.IO.StreamWriter sw = new System.IO.StreamWriter
            (Application.persistentDataPath + "/DataZ.json", true);

        string data = NewData().Replace("\n", "");
        data = General.Encrypt(data, SaveKey);

        sw.WriteLine(data);
        sw.Close();
        sw.Dispose();

        Invoke("LoadDataZ", 0.5f);
    }

    /// <summary>
    /// Same as SaveDataX, writing the current values to DataZ.json.
    /// </summary>
    public void SaveDataZ()
    {
        JsonPathZ = Application.persistentDataPath + "/DataZ.json";
        try         //尝试删除该目录已到达删除原有文件的目的
        {
            System.IO.File.Delete(JsonPathZ);
        }
        catch (System.Exception ex)     //文件不存在就会报错，try-catch使用以防代码崩溃
        {
        }
        System.IO.StreamWriter sw = new System.IO.StreamWriter
            (Application.persistentDataPath + "/DataZ.json", true);

        string data = SaveData().Replace("\n", "");
        data = General.Encrypt(data, SaveKey);

        sw.WriteLine(data);
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// Builds the new-game JSON by string concatenation. Every key must match a GameSaveData field
    /// name, because JsonUtility fills fields by name.
    /// </summary>
    public string NewData()
    {
        //存档部分
        string json = "{\n";

        #region 第一组数据
        //城市终点
        string CitySceneClear = "\"citySceneClear\":" + 0 + ",\n";

        //金币
        string _coin = "\"coin\":" + 0 + ",\n";

        //关卡
        string _stageClear1_1 = "\"stageClear1_1\":" + 0 + ",\n";
        string _stageClear1_2 = "\"stageClear1_2\":" + 0 + ",\n";
        string _stageClear1_3 = "\"stageClear1_3\":" + 0 + ",\n";
        string _stageClear1_4 = "\"stageClear1_4\":" + 0 + ",\n";
        string _stageClear1_5 = "\"stageClear1_5\":" + 0 + ",\n";
        string _stageClear1_6 = "\"stageClear1_6\":" + 0 + ",\n";

        string stageClear =
            _stageClear1_1 + _stageClear1_2 + _stageClear1_3 + _stageClear1_4 + _stageClear1_5 + _stageClear1_6;

        //盾
        string _shield = "\"shield\":" + 0 + ",\n";

        //地图路线
        string _stageRoadShow1_2 = "\"stageRoadShow1_2\":" + 0 + ",\n";
        string _stageRoadShow1_3 = "\"stageRoadShow1_3\":" + 0 + ",\n";
        string _stageRoadShow1_4 = "\"stageRoadShow1_4\":" + 0 + ",\n";
        string _stageRoadShow1_5 = "\"stageRoadShow1_5\":" + 0 + ",\n";

        string stageRoadShow =
            _stageRoadShow1_2 + _stageRoadShow1_3 + _stageRoadShow1_4 + _stageRoadShow1_5;

        //成就获取
        string _achievementGet1 = NewAchievementGet1GroupString();
        #endregion

        #region 第二组
        //剧情进度
        string _storyComplete1_1 = "\"storyComplete1_1\":" + 0 + ",\n";
        string _storyComplete1_2 = "\"storyComplete1_2\":" + 0 + ",\n";
        string _storyComplete1_3 = "\"storyComplete1_3\":" + 0 + ",\n";
        string _storyComplete1_4 = "\"storyComplete1_4\":" + 0 + ",\n";

        string storyComplete =
             _storyComplete1_1 + _storyComplete1_2 + _storyComplete1_3 + _storyComplete1_4;

        //换装
        string _paperDoll = NewPaperDoll();
        #endregion

        // Each entry above ends with a comma, so this last entry, with no comma, closes the object
        // as valid JSON however many entries come before it.
        string end = "\"end\":" + 0 + "\n}";

        // The area1CoinCollect and area1MouseDefeat entries that SaveData writes are not in this
        // text, so when it is loaded those fields keep the value GameSaveData starts with.
        string saveData = json + CitySceneClear + _coin + stageClear + _shield + stageRoadShow + _achievementGet1 + storyComplete + _paperDoll + end;

        return saveData;
    }


    private string NewAchievementGet1GroupString()              //新存档第一组成就获取
    {
        string achievementGet = "";

        // Emits achievementGet1_1 through achievementGet1_34; for example, i = 7 gives
        // "achievementGet1_7":0, followed by a line feed. 34 is also the number of fields
        // LoadAchievement1Data copies back.
        for (int i = 1; i <= 34; i++)
            achievementGet += "\"achievementGet1_" + i + "\":" + 0 + ",\n";

        return achievementGet;
    }

    private string NewPaperDoll()
    {
        #region 默认换装
        // A new game sets every clothing group and number to -1, except the tail pair, which
        // starts at 0.
        string _ClotherGroup = "\"nellClotherGroup\":" + -1 + ",\n";
        string _ClotherNumber = "\"nellClotherNumber\":" + -1 + ",\n";

        string _FaceGroup = "\"nellFaceGroup\":" + -1 + ",\n";
        string _FaceNumber = "\"nellFaceNumber\":" + -1 + ",\n";

        string _HatGroup = "\"nellHatGroup\":" + -1 + ",\n";
        string _HatNumber = "\"nellHatNumber\":" + -1 + ",\n";

        string _PendantsGroup = "\"nellPendantsGroup\":" + -1 + ",\n";
        string _PendantsNumber = "\"nellPendantsNumber\":" + -1 + ",\n";

        string _FaceOrnamentGroup = "\"nellFaceOrnamentGroup\":" + -1 + ",\n";
        string _FaceOrnamentNumber = "\"nellFaceOrnamentNumber\":" + -1 + ",\n";

        string _CapeGroup = "\"nellCapeGroup\":" + -1 + ",\n";
        string _CapeNumber = "\"nellCapeNumber\":" + -1 + ",\n";

        string _TrousersGroup = "\"nellTrousersGroup\":" + -1 + ",\n";
        string _TrousersNumber = "\"nellTrousersNumber\":" + -1 + ",\n";

        string _ShoesGroup = "\"nellShoesGroup\":" + -1 + ",\n";
        string _ShoesNumber = "\"nellShoesNumber\":" + -1 + ",\n";

        string _TailGroup = "\"nellTailGroup\":" + 0 + ",\n";
        string _TailNumber = "\"nellTailNumber\":" + 0 + ",\n";
        #endregion

        string _paperDoll = _ClotherGroup + _ClotherNumber + _FaceGroup + _FaceNumber + _HatGroup + _HatNumber
            + _PendantsGroup + _PendantsNumber + _FaceOrnamentGroup + _FaceOrnamentNumber + _CapeGroup + _CapeNumber
            + _TrousersGroup + _TrousersNumber + _ShoesGroup + _ShoesNumber + _TailGroup + _TailNumber;

        return _paperDoll;
    }


    /// <summary>
    /// Builds the same JSON shape as NewData from live PlayerPrefs values. GetInt returns 0 for a
    /// key that was never set, so on a fresh install the paper doll entries come out as 0 here,
    /// where NewData gives -1.
    /// </summary>
    public string SaveData()
    {
        //存档部分

        string json = "{\n";

        #region 第一组数据
        //城市终点
        string CitySceneClear = "\"citySceneClear\":" + PlayerPrefs.GetInt("CitySceneClear") + ",\n";

        //金币
        string _coin = "\"coin\":" + PlayerPrefs.GetInt("coin") + ",\n";

        //关卡
        string _stageClear1_1 = "\"stageClear1_1\":" + PlayerPrefs.GetInt("StageClear1-1") + ",\n";
        // JSON keys use underscores while PlayerPrefs keys use hyphens; for example, the key
        // StageClear1-2 is written as stageClear1_2, and LoadData maps it back the same way.
        string _stageClear1_2 = "\"stageClear1_2\":" + PlayerPrefs.GetInt("StageClear1-2") + ",\n";
        string _stageClear1_3 = "\"stageClear1_3\":" + PlayerPrefs.GetInt("StageClear1-3") + ",\n";
        string _stageClear1_4 = "\"stageClear1_4\":" + PlayerPrefs.GetInt("StageClear1-4") + ",\n";
        string _stageClear1_5 = "\"stageClear1_5\":" + PlayerPrefs.GetInt("StageClear1-5") + ",\n";
        string _stageClear1_6 = "\"stageClear1_6\":" + PlayerPrefs.GetInt("StageClear1-6") + ",\n";

        string stageClear =
            _stageClear1_1 + _stageClear1_2 + _stageClear1_3 + _stageClear1_4 + _stageClear1_5 + _stageClear1_6;

        //盾
        string _shield = "\"shield\":" + PlayerPrefs.GetInt("Shield-6") + ",\n";                 //因为随便一关都有盾所以可以读取小关卡

        //区域收集
        string _area1CoinCollect = "\"area1CoinCollect\":" + PlayerPrefs.GetInt("Area1CoinCollect") + ",\n";
        // The shield entry above reads the PlayerPrefs key Shield-6, while LoadData writes that
        // value back under Shield.
        string _area1MouseDefeat = "\"area1MouseDefeat\":" + PlayerPrefs.GetInt("Area1MouseDefeat") + ",\n";

        //地图路线
        string _stageRoadShow1_2 = "\"stageRoadShow1_2\":" + PlayerPrefs.GetInt("StageRoadShow1-2") + ",\n";
        string _stageRoadShow1_3 = "\"stageRoadShow1_3\":" + PlayerPrefs.GetInt("StageRoadShow1-3") + ",\n";
        string _stageRoadShow1_4 = "\"stageRoadShow1_4\":" + PlayerPrefs.GetInt("StageRoadShow1-4") + ",\n";
        string _stageRoadShow1_5 = "\"stageRoadShow1_5\":" + PlayerPrefs.GetInt("StageRoadShow1-5") + ",\n";

        string stageRoadShow =
            _stageRoadShow1_2 + _stageRoadShow1_3 + _stageRoadShow1_4 + _stageRoadShow1_5;

        //成就获取
        string _achievementGet1 = AchievementGet1GroupString();
        #endregion

        #region 第二组
        //剧情进度
        string _storyComplete1_1 = "\"storyComplete1_1\":" + PlayerPrefs.GetInt("StoryComplete1-1") + ",\n";
        string _storyComplete1_2 = "\"storyComplete1_2\":" + PlayerPrefs.GetInt("StoryComplete1-2") + ",\n";
        string _storyComplete1_3 = "\"storyComplete1_3\":" + PlayerPrefs.GetInt("StoryComplete1-3") + ",\n";
        string _storyComplete1_4 = "\"storyComplete1_4\":" + PlayerPrefs.GetInt("StoryComplete1-4") + ",\n";

        string storyComplete =
             _storyComplete1_1 + _storyComplete1_2 + _storyComplete1_3 + _storyComplete1_4;

        //换装
        string _paperDoll = PaperDoll();
        #endregion

        string end = "\"end\":" + 0 + "\n}";

        // Unlike NewData, this includes the two area entries between shield and the road entries;
        // JsonUtility matches by name, so key order does not affect loading.
        string saveData = json + CitySceneClear + _coin + stageClear + _shield + _area1CoinCollect + _area1MouseDefeat + stageRoadShow + _achievementGet1 + storyComplete + _paperDoll + end;

        #region Debug
        // Debug display of the plain JSON; if text1 is not assigned, the exception is swallowed
        // and the JSON is still returned.
        try
        {
            text1.text = saveData;
        }
        catch (System.Exception ex)
        {
        }
        #endregion

        return saveData;
    }

    private string AchievementGet1GroupString()
    {
        string achievementGet = "";

        // Reads AchievementGet1-1 to AchievementGet1-34; for example, a stored 1 under
        // AchievementGet1-3 becomes "achievementGet1_3":1, followed by a line feed.
        for (int i = 1; i <= 34; i++)
            achievementGet += "\"achievementGet1_" + i + "\":" + PlayerPrefs.GetInt("AchievementGet1-" + i) + ",\n";

        return achievementGet;
    }

    private string PaperDoll()
    {
        string _ClotherGroup = "\"nellClotherGroup\":" + PlayerPrefs.GetInt("nellClotherGroup") + ",\n";
        string _ClotherNumber = "\"nellClotherNumber\":" + PlayerPrefs.GetInt("nellClotherNumber") + ",\n";

        string _FaceGroup = "\"nellFaceGroup\":" + PlayerPrefs.GetInt("nellFaceGroup") + ",\n";
        string _FaceNumber = "\"nellFaceNumber\":" + PlayerPrefs.GetInt("nellFaceNumber") + ",\n";

        string _HatGroup = "\"nellHatGroup\":" + PlayerPrefs.GetInt("nellHatGroup") + ",\n";
        string _HatNumber = "\"nellHatNumber\":" + PlayerPrefs.GetInt("nellHatNumber") + ",\n";

        string _PendantsGroup = "\"nellPendantsGroup\":" + PlayerPrefs.GetInt("nellPendantsGroup") + ",\n";
        string _PendantsNumber = "\"nellPendantsNumber\":" + PlayerPrefs.GetInt("nellPendantsNumber") + ",\n";

        string _FaceOrnamentGroup = "\"nellFaceOrnamentGroup\":" + PlayerPrefs.GetInt("nellFaceOrnamentGroup") + ",\n";
        string _FaceOrnamentNumber = "\"nellFaceOrnamentNumber\":" + PlayerPrefs.GetInt("nellFaceOrnamentNumber") + ",\n";

        string _CapeGroup = "\"nellCapeGroup\":" + PlayerPrefs.GetInt("nellCapeGroup") + ",\n";
        string _CapeNumber = "\"nellCapeNumber\":" + PlayerPrefs.GetInt("nellCapeNumber") + ",\n";

        string _TrousersGroup = "\"nellTrousersGroup\":" + PlayerPrefs.GetInt("nellTrousersGroup") + ",\n";
        string _TrousersNumber = "\"nellTrousersNumber\":" + PlayerPrefs.GetInt("nellTrousersNumber") + ",\n";

        string _ShoesGroup = "\"nellShoesGroup\":" + PlayerPrefs.GetInt("nellShoesGroup") + ",\n";
        string _ShoesNumber = "\"nellShoesNumber\":" + PlayerPrefs.GetInt("nellShoesNumber") + ",\n";

        // The space before the comma is JSON whitespace and does not change how the value parses.
        string _TailGroup = "\"nellTailGroup\":" + PlayerPrefs.GetInt("nellTailGroup") + " ,\n";
        string _TailNumber = "\"nellTailNumber\":" + PlayerPrefs.GetInt("nellTailNumber") + " ,\n";

        string _paperDoll = _ClotherGroup + _ClotherNumber + _FaceGroup + _FaceNumber + _HatGroup + _HatNumber
            + _PendantsGroup + _PendantsNumber + _FaceOrnamentGroup + _FaceOrnamentNumber + _CapeGroup + _CapeNumber
            + _TrousersGroup + _TrousersNumber + _ShoesGroup + _ShoesNumber + _TailGroup + _TailNumber;

        return _paperDoll;
    }


    /// <summary>
    /// Loads slot X. A missing file only logs an error and returns, leaving PlayerPrefs and the
    /// "SaveData" slot marker unchanged.
    /// </summary>
    public void LoadDataX()
    {
        JsonPathX = Application.persistentDataPath + "/DataX.json";
        if (!System.IO.File.Exists(JsonPathX))
        {
            Debug.LogError("读取的文件不存在！");
            return;
        }
        string json = System.IO.File.ReadAllText(JsonPathX);

        json = json.Replace("\n", "");      //读取时删除所有回车符
        // The line feeds are removed first, so Decrypt gets only the ciphertext without the
        // terminator WriteLine added.
        json = General.Decrypt(json, SaveKey);

        // This parse supplies only the coin value and CitySceneClear here; LoadData parses the
        // same text again and sets CitySceneClear a second time.
        GameSaveData data = JsonUtility.FromJson<GameSaveData>(json);

        PlayerPrefs.SetInt("CitySceneClear", data.citySceneClear);

        coin = data.coin;

        #region Debug.Log
        try
        {
            // If text3 is not assigned, the exception is caught and only a warning is logged, so
            // the load still goes on.
            text3.text = data.coin + "";
        }
        catch (System.Exception ex)
        {
            Debug.LogWarning("这地方有问题");
        }
        #endregion

        LoadData(json);

        // Records which slot was loaded last: 1 for X, 2 for Y and 3 for Z.
        PlayerPrefs.SetInt("SaveData", 1);
    }

    /// <summary>
    /// Same as LoadDataX for DataY.json, without the coin field or text3, and it shows the
    /// decrypted JSON in text1 instead.
    /// </summary>
    public void LoadDataY()
    {
        JsonPathY = Application.persistentDataPath + "/DataY.json";
        if (!System.IO.File.Exists(JsonPathY))
        {
            Debug.LogError("读取的文件不存在！");
            return;
        }
        string json = System.IO.File.ReadAllText(JsonPathY);

        json = json.Replace("\n", "");      //读取时删除所有回车符
        json = General.Decrypt(json, SaveKey);
        LoadData(json);

        #region Debug.Log
        try
        {
            text1.text = json;
        }
        catch (System.Exception ex)
        {
        }
        #endregion

        PlayerPrefs.SetInt("SaveData", 2);
    }

    /// <summary>
    /// Same as LoadDataY for DataZ.json, storing 3 as the loaded slot.
    /// </summary>
    public void LoadDataZ()
    {
        JsonPathZ = Application.persistentDataPath + "/DataZ.json";
        if (!System.IO.File.Exists(JsonPathZ))
        {
            Debug.LogError("读取的文件不存在！");
            return;
        }
        string json = System.IO.File.ReadAllText(JsonPathZ);

        json = json.Replace("\n", "");      //读取时删除所有回车符
        json = General.Decrypt(json, SaveKey);
        LoadData(json);

        #region Debug.Log
        try
        {
            text1.text = json;
        }
        catch (System.Exception ex)
        {
        }
        #endregion

        PlayerPrefs.SetInt("SaveData", 3);
    }


    /// <summary>
    /// Copies each parsed field into PlayerPrefs, mapping underscore JSON names back to the
    /// hyphenated keys; for example, stageClear1_1 goes to StageClear1-1.
    /// </summary>
    private void LoadData(string data)
    {
        // If the decrypted text is not valid JSON, FromJson throws, none of the keys below are
        // written, and the calling LoadData method does not reach its "SaveData" marker.
        GameSaveData saveData = JsonUtility.FromJson<GameSaveData>(data);

        PlayerPrefs.SetInt("CitySceneClear", saveData.citySceneClear);

        PlayerPrefs.SetInt("coin", saveData.coin);

        PlayerPrefs.SetInt("StageClear1-1", saveData.stageClear1_1);
        PlayerPrefs.SetInt("StageClear1-2", saveData.stageClear1_2);
        PlayerPrefs.SetInt("StageClear1-3", saveData.stageClear1_3);
        PlayerPrefs.SetInt("StageClear1-4", saveData.stageClear1_4);
        PlayerPrefs.SetInt("StageClear1-5", saveData.stageClear1_5);
        PlayerPrefs.SetInt("StageClear1-6", saveData.stageClear1_6);

        PlayerPrefs.SetInt("Shield", saveData.shield);

        PlayerPrefs.SetInt("Area1CoinCollect", saveData.area1CoinCollect);
        PlayerPrefs.SetInt("Area1MouseDefeat", saveData.area1MouseDefeat);

        PlayerPrefs.SetInt("StageRoadShow1-2", saveData.stageRoadShow1_2);
        PlayerPrefs.SetInt("StageRoadShow1-3", saveData.stageRoadShow1_3);
        PlayerPrefs.SetInt("StageRoadShow1-4", saveData.stageRoadShow1_4);
        PlayerPrefs.SetInt("StageRoadShow1-5", saveData.stageRoadShow1_5);

        // Receives the raw JSON rather than the parsed object, so the achievement fields are
        // parsed once more there.
        LoadAchievement1Data(data);     //成就获取

        PlayerPrefs.SetInt("StoryComplete1-1", saveData.storyComplete1_1);
        PlayerPrefs.SetInt("StoryComplete1-2", saveData.storyComplete1_2);
        PlayerPrefs.SetInt("StoryComplete1-3", saveData.storyComplete1_3);
        PlayerPrefs.SetInt("StoryComplete1-4", saveData.storyComplete1_4);

        // The paper doll pairs go back under the same nell-prefixed keys PaperDoll reads, with no
        // renaming.
        PlayerPrefs.SetInt("nellClotherGroup", saveData.nellClotherGroup);
        PlayerPrefs.SetInt("nellClotherNumber", saveData.nellClotherNumber);

        PlayerPrefs.SetInt("nellFaceGroup", saveData.nellFaceGroup);
        PlayerPrefs.SetInt("nellFaceNumber", saveData.nellFaceNumber);

        PlayerPrefs.SetInt("nellHatGroup", saveData.nellHatGroup);
        PlayerPrefs.SetInt("nellHatNumber", saveData.nellHatNumber);

        PlayerPrefs.SetInt("nellPendantsGroup", saveData.nellPendantsGroup);
        PlayerPrefs.SetInt("nellPendantsNumber", saveData.nellPendantsNumber);

        PlayerPrefs.SetInt("nellFaceOrnamentGroup", saveData.nellFaceOrnamentGroup);
        PlayerPrefs.SetInt("nellFaceOrnamentNumber", saveData.nellFaceOrnamentNumber);

        PlayerPrefs.SetInt("nellCapeGroup", saveData.nellCapeGroup);
        PlayerPrefs.SetInt("nellCapeNumber", saveData.nellCapeNumber);

        PlayerPrefs.SetInt("nellTrousersGroup", saveData.nellTrousersGroup);
        PlayerPrefs.SetInt("nellTrousersNumber", saveData.nellTrousersNumber);

        PlayerPrefs.SetInt("nellShoesGroup", saveData.nellShoesGroup);
        PlayerPrefs.SetInt("nellShoesNumber", saveData.nellShoesNumber);

        PlayerPrefs.SetInt("nellTailGroup", saveData.nellTailGroup);
        PlayerPrefs.SetInt("nellTailNumber", saveData.nellTailNumber);
    }

    /// <summary>
    /// Restores the achievement flags achievementGet1_1 to achievementGet1_34 under
    /// AchievementGet1-1 to AchievementGet1-34, the same range AchievementGet1GroupString writes;
    /// adding an achievement means extending both places and GameSaveData.
    /// </summary>
    private void LoadAchievement1Data(string data)
    {
        GameSaveData saveData = JsonUtility.FromJson<GameSaveData>(data);

        PlayerPrefs.SetInt("AchievementGet1-1", saveData.achievementGet1_1);
        PlayerPrefs.SetInt("AchievementGet1-2", saveData.achievementGet1_2);
        PlayerPrefs.SetInt("AchievementGet1-3", saveData.achievementGet1_3);
        PlayerPrefs.SetInt("AchievementGet1-4", saveData.achievementGet1_4);
        PlayerPrefs.SetInt("AchievementGet1-5", saveData.achievementGet1_5);
        PlayerPrefs.SetInt("AchievementGet1-6", saveData.achievementGet1_6);
        PlayerPrefs.SetInt("AchievementGet1-7", saveData.achievementGet1_7);
        PlayerPrefs.SetInt("AchievementGet1-8", saveData.achievementGet1_8);
        PlayerPrefs.SetInt("AchievementGet1-9", saveData.achievementGet1_9);
        PlayerPrefs.SetInt("AchievementGet1-10", saveData.achievementGet1_10);

        PlayerPrefs.SetInt("AchievementGet1-11", saveData.achievementGet1_11);
        PlayerPrefs.SetInt("AchievementGet1-12", saveData.achievementGet1_12);
        PlayerPrefs.SetInt("AchievementGet1-13", saveData.achievementGet1_13);
        PlayerPrefs.SetInt("AchievementGet1-14", saveData.achievementGet1_14);
        PlayerPrefs.SetInt("AchievementGet1-15", saveData.achievementGet1_15);
        PlayerPrefs.SetInt("AchievementGet1-16", saveData.achievementGet1_16);
        PlayerPrefs.SetInt("AchievementGet1-17", saveData.achievementGet1_17);
        PlayerPrefs.SetInt("AchievementGet1-18", saveData.achievementGet1_18);
        PlayerPrefs.SetInt("AchievementGet1-19", saveData.achievementGet1_19);
        PlayerPrefs.SetInt("AchievementGet1-20", saveData.achievementGet1_20);

        PlayerPrefs.SetInt("AchievementGet1-21", saveData.achievementGet1_21);
        PlayerPrefs.SetInt("AchievementGet1-22", saveData.achievementGet1_22);
        PlayerPrefs.SetInt("AchievementGet1-23", saveData.achievementGet1_23);
        PlayerPrefs.SetInt("AchievementGet1-24", saveData.achievementGet1_24);
        PlayerPrefs.SetInt("AchievementGet1-25", saveData.achievementGet1_25);
        PlayerPrefs.SetInt("AchievementGet1-26", saveData.achievementGet1_26);
        PlayerPrefs.SetInt("AchievementGet1-27", saveData.achievementGet1_27);
        PlayerPrefs.SetInt("AchievementGet1-28", saveData.achievementGet1_28);
        PlayerPrefs.SetInt("AchievementGet1-29", saveData.achievementGet1_29);
        PlayerPrefs.SetInt("AchievementGet1-30", saveData.achievementGet1_30);

        PlayerPrefs.SetInt("AchievementGet1-31", saveData.achievementGet1_31);
        PlayerPrefs.SetInt("AchievementGet1-32", saveData.achievementGet1_32);
        PlayerPrefs.SetInt("AchievementGet1-33", saveData.achievementGet1_33);
        PlayerPrefs.SetInt("AchievementGet1-34", saveData.achievementGet1_34);
    }
}
