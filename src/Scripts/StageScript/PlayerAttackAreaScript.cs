/*
 * Bounces the linked body upward when this trigger touches an object whose name exactly matches
 * one of several hurt-area names, each with its own bounce speed. On a match it leaves only the
 * rotation lock on the body, sets the upward speed unless the body is already rising, and spawns
 * the hit-sound object at the origin. Names are compared as whole strings, so a hurt area whose
 * name carries any extra suffix gets no bounce.
 */
using UnityEngine;

public class PlayerAttackAreaScript : MonoBehaviour
{
    /// <summary>
    /// This is the body whose constraints and velocity every match changes; a match fails if it is
    /// not assigned.
    /// </summary>
    public Rigidbody2D rigidbody2D;
    /// <summary>
    /// A new copy of this object is made at the world origin on every match, and nothing here
    /// removes the copies.
    /// </summary>
    public GameObject hitSound;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {

        if(collision.transform.name == "MouseHurtArea")
        {
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            // A body already moving up keeps its speed, so a hit while rising never lowers it; a
            // falling or resting body gets exactly 10 upward.
            if (rigidbody2D.velocity.y <= 0)
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 10);
            Instantiate(hitSound, new Vector3(0, 0, 0), Quaternion.identity);
        }
        
        if (collision.transform.name == "BirdHurtArea")
        {
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            if (rigidbody2D.velocity.y <= 0)
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 20);
            Instantiate(hitSound, new Vector3(0, 0, 0), Quaternion.identity);
        }
        
        if (collision.transform.name == "DummyHurtArea")
        {
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            if (rigidbody2D.velocity.y <= 0)
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 15);
            Instantiate(hitSound, new Vector3(0, 0, 0), Quaternion.identity);
        }
        
        if (collision.transform.name == "BossBangHurtArea")
        {
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            if (rigidbody2D.velocity.y <= 0)
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 15);
            Instantiate(hitSound, new Vector3(0,0,0), Quaternion.identity);
        }
        
        if (collision.transform.name == "LeoHurtArea")
        {
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            if (rigidbody2D.velocity.y <= 0)
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 16);
            Instantiate(hitSound, new Vector3(0, 0, 0), Quaternion.identity);
        }
        
        // Both staff variants give the smallest bounce, 9, and also deactivate this attack area,
        // so it catches no further triggers until something re-enables it.
        if (collision.transform.name == "StaffHurtArea(Pig)"|| collision.transform.name == "StaffHurtArea(Goat)")
        {
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            if (rigidbody2D.velocity.y <= 0)
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 9);
            Instantiate(hitSound, new Vector3(0, 0, 0), Quaternion.identity);
            gameObject.active = false;
        }
    }
    
}
