/*
 * Holds an Inspector-assigned sprite array and has no behaviour of its own.
 */
using UnityEngine;

public class SaveDataImage : MonoBehaviour
{
    public Sprite[] sprite;
}
