/*
 * Adds Leo's expression clips on top of the shared animator. LeoAnimator first forwards the action
 * to the base Animator, then plays any of eleven extra names on body[0] only. Parts other than
 * body[0] keep whatever clip they already have.
 */
using UnityEngine;

public class ShopScenesLeoAnimatorScript : ShopScenesAnimatorScript
{
    public void LeoAnimator(string action) {
        // Base names play on every part. The two name lists don't overlap, so at most one clip is
        // requested per call, and a name in neither list plays nothing.
        Animator(action);
        if (action == "Seye")
        {
            body[0].Play("Seye");
        }
        if (action == "Beye")
        {
            body[0].Play("Beye");
        }
        if (action == "Offended") { 
            body[0].Play("Offended");
        }
        if (action == "Speechless")
        {
            body[0].Play("Speechless");
        }
        if (action == "Pokerface")
        {
            body[0].Play("Pokerface");
        }
        if (action == "Mockery")
        {
            body[0].Play("Mockery");
        }
        if (action == "Sumg")
        {
            body[0].Play("Sumg");
        }
        if (action == "Sus")
        {
            body[0].Play("Sus");
        }
        if (action == "SUStalk")
        {
            body[0].Play("SUStalk");
        }
        if (action == "Talkoffended")
        {
            body[0].Play("Talkoffended");
        }
        if (action == "Thinking")
        {
            body[0].Play("Thinking");
        }
    }
}
