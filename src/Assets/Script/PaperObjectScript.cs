using UnityEngine;

/// <summary>
/// 一组换装部件，每个部件带 SpriteRenderer
/// </summary>
public class PaperObjectScript : MonoBehaviour
{
    public GameObject[] paperDoll;
}
