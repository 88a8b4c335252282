/*
 * Once isDown is set, turns the object to a z rotation of -90 over one second with an exponential
 * ease-in. isActive stops the tween from restarting every frame.
 */
using UnityEngine;
using DG.Tweening;
public class SpikeGroup1_3Script : MonoBehaviour
{
    public bool isDown;
    public bool isActive;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(isDown&&!isActive)
        {
            isActive = true;
            transform.DORotate(new Vector3(0f, 0f, -90f), 1f, RotateMode.Fast).SetEase(Ease.InExpo);
        }
    }
}
