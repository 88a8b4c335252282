/*
 * Attached component whose Start and Update callbacks perform no work.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetResolution : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
