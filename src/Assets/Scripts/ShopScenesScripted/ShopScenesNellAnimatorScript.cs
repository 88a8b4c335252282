/*
 * Forwards every action to the base Animator, and also plays "LookDown", on body[0] only.
 */
using UnityEngine;

public class ShopScenesNellAnimatorScript : ShopScenesAnimatorScript
{
    public void NellAnimator(string action) {
        Animator(action);
        if (action == "LookDown")
        {
            body[0].Play("LookDown");
        }
    }
}
