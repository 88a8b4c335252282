/*
 * Tracks whether a collider named "PlayerHurtZone" is currently inside this trigger: true on
 * enter, false on exit.
 */
using UnityEngine;

public class LeoTerminatorAttackAreaCheckScript : MonoBehaviour
{
    public bool isAttackArea;

    // Update is called once per frame
    void Update()
    {
        
    }


    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.name == "PlayerHurtZone") 
        {
            isAttackArea = true;
        }
    }
    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "PlayerHurtZone")
        {
            isAttackArea = false;
        }
    }
}
