/*
 * Unity component that only holds a public, inspector-editable array of GameObjects.
 */
using UnityEngine;

public class LaserObjectGroup : MonoBehaviour
{
    public GameObject[] laserGroup;
}
