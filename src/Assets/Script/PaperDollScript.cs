/*
 * Holds ten GameObject arrays, one per outfit part with the cape split into two, for other scripts
 * to index. The class has no behaviour of its own.
 */
using UnityEngine;

/// <summary>
/// 换装图集：每组是一个带 PaperObjectScript 的物件
/// </summary>
public class PaperDollScript : MonoBehaviour
{
    public GameObject[] tailGroup;
    public GameObject[] capeGroup;
    public GameObject[] capeGroupAhead;
    public GameObject[] faceShapeGroup;
    public GameObject[] hatGroup;
    public GameObject[] trousersGroup;
    public GameObject[] shoesGroup;
    public GameObject[] clothesGroup;
    public GameObject[] pendantsGroup;
    public GameObject[] faceOrnamentGroup;
}
