/*
 * OnEnable locks Nell's movement and jumping. Update unlocks them once isTalkOver is set and then
 * disables this script.
 */
using UnityEngine;

//教学关：生气的Nell演出，对话期间Nell不能动，对话结束后交还操作。
public class AngryNellScene_TScript : MonoBehaviour
{
    [SerializeField] private Nell_Script nell;
    public bool isTalkOver;

    void OnEnable()
    {
        nell.isCanCtrlMoveSys = false;
        nell.isCanCtrlJumpSys = false;
    }

    void Update()
    {
        if (isTalkOver)
        {
            nell.isCanCtrlMoveSys = true;
            nell.isCanCtrlJumpSys = true;
            // Enabling the script again locks Nell again; if isTalkOver is still true, she is
            // unlocked on the next frame.
            enabled = false;
        }
    }
}
