/*
 * Destroys clones of three head-butt block prefabs and of the float cube effect when they touch
 * this object, whether by solid contact or by trigger overlap.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HeadCubeBrokenScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionStay2D(Collision2D collision)
    {
        // The match is on the exact instance name, and Instantiate appends "(Clone)", so only
        // spawned copies of these prefabs are removed. Copies that were renamed or placed in the
        // scene by hand are left alone.
        if (collision.gameObject.name == "head_butt_blocks_4(Clone)" || collision.gameObject.name == "head_butt_blocks_8(Clone)" || collision.gameObject.name == "head_butt_blocks_Item(Clone)" || collision.gameObject.name == "floatCubeEffect(Clone)")
        {
            Destroy(collision.gameObject);
        }
    }

    /// <summary>
    /// This repeats the name check from the collision handler, so the blocks are cleared whether or
    /// not either collider is a trigger.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.name == "head_butt_blocks_4(Clone)" || collision.gameObject.name == "head_butt_blocks_8(Clone)" || collision.gameObject.name == "head_butt_blocks_Item(Clone)" || collision.gameObject.name == "floatCubeEffect(Clone)")
        {
            Destroy(collision.gameObject);
        }
    }
}
