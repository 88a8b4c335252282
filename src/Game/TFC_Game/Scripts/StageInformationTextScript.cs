/*
 * The class only holds this string, which other scripts write and read.
 */
using UnityEngine;

// 关卡信息：地图上选中的关卡编号（StageTilemapScript 设置）。
public class StageInformationTextScript : MonoBehaviour
{
    public string stageNumber;
}
