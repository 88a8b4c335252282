/*
 * Each frame, writes the last frame's duration in seconds into a UI text, for example 0.016.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPSShow : MonoBehaviour
{
    [SerializeField] private Text text;
    void Start()
    {
        
    }

    void Update()
    {
        text.text = "" + Time.deltaTime;
    }
}
