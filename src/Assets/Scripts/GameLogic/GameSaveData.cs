/*
 * Holds each saved progress value as a public int field, so one instance maps to a flat Json
 * object whose keys are the field names. A renamed field loads as 0 from older saves, because
 * JsonUtility leaves fields with no matching key at their default.
 */
using System;

/// <summary>
/// 存档数据：CreateSaveDataScript 写入的 Json 由 JsonUtility 读回
/// </summary>
[Serializable]
public class GameSaveData
{
    //城市终点
    public int citySceneClear;
    //金币
    public int coin;
    //关卡
    public int stageClear1_1, stageClear1_2, stageClear1_3, stageClear1_4, stageClear1_5, stageClear1_6;
    //盾
    public int shield;
    /// <summary>
    /// area1CoinCollect matches the Area1CoinCollect pref that coin pickups raise, and the slot
    /// test round-trips it together with area1MouseDefeat.
    /// </summary>
    public int area1CoinCollect, area1MouseDefeat;
    //地图路线
    public int stageRoadShow1_2, stageRoadShow1_3, stageRoadShow1_4, stageRoadShow1_5;
    //成就获取
    public int achievementGet1_1, achievementGet1_2, achievementGet1_3, achievementGet1_4, achievementGet1_5,
        achievementGet1_6, achievementGet1_7, achievementGet1_8, achievementGet1_9, achievementGet1_10,
        achievementGet1_11, achievementGet1_12, achievementGet1_13, achievementGet1_14, achievementGet1_15,
        achievementGet1_16, achievementGet1_17, achievementGet1_18, achievementGet1_19, achievementGet1_20,
        achievementGet1_21, achievementGet1_22, achievementGet1_23, achievementGet1_24, achievementGet1_25,
        achievementGet1_26, achievementGet1_27, achievementGet1_28, achievementGet1_29, achievementGet1_30,
        achievementGet1_31, achievementGet1_32, achievementGet1_33, achievementGet1_34;
    //剧情进度
    public int storyComplete1_1, storyComplete1_2, storyComplete1_3, storyComplete1_4;
    //换装
    public int nellClotherGroup, nellClotherNumber;
    /// <summary>
    /// Outfit choices are stored as Group and Number pairs; a new game sets nellHatGroup to -1, as
    /// the slot test checks, so for the hat 0 is not the unset value.
    /// </summary>
    public int nellFaceGroup, nellFaceNumber;
    public int nellHatGroup, nellHatNumber;
    public int nellPendantsGroup, nellPendantsNumber;
    public int nellFaceOrnamentGroup, nellFaceOrnamentNumber;
    public int nellCapeGroup, nellCapeNumber;
    public int nellTrousersGroup, nellTrousersNumber;
    public int nellShoesGroup, nellShoesNumber;
    public int nellTailGroup, nellTailNumber;
    public int end;
}
