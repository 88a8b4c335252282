/*
 * Opens a parachute 0.6 seconds after start with a sound, the parachute object and a 0.2-second
 * tween of this object's scale to one. Once the x scale reaches 0.6, Update slows the fall and
 * sets gravity to a tenth.
 */
using System.Collections;
using UnityEngine;

public class Parachute1_2Script : MonoBehaviour
{
    bool isScale;
    [SerializeField] private GameObject parachute;
    [SerializeField] private Rigidbody2D rigidbody2d;
    bool isParachuteOpen;
    [SerializeField]private AudioSource openSound;
    void Start()
    {
        Invoke("ToScale", 0.6f);
    }

    void ScaleBegin()
    {
        isScale = true;
    }

    void ToScale()
    {
        openSound.Play();
        parachute.active = true;
        Hashtable ht = new Hashtable();
        ht.Add("time", 0.2f);
        ht.Add("x", 1);
        ht.Add("y", 1);
        ht.Add("z", 1);
        iTween.ScaleTo(this.gameObject, ht);
    }
    void Update()
    {
        if(transform.localScale.x >= 0.6f)
        {
            if (isParachuteOpen == false)
            {
                // Each frame halves a fall faster than 1.5 and clears the sideways speed. Ignoring
                // gravity between frames, -8 goes to -4, -2 and then -1, which takes the else
                // branch, stops the body and ends the braking.
                if (rigidbody2d.velocity.y < -1.5f)
                {
                    print(rigidbody2d.velocity.y);
                    rigidbody2d.velocity = new Vector2(0, rigidbody2d.velocity.y * 0.5f);
                }
                else
                {
                    rigidbody2d.velocity = new Vector2(0, 0);
                    isParachuteOpen = true;
                }
            }
            rigidbody2d.gravityScale = 0.1f;
        }
    }
}
