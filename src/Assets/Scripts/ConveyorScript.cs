/*
 * Acts as a conveyor-belt trigger that pushes whatever is on it toward one side. isLeft picks the
 * direction and speed the amount. The object named Nell and objects tagged Mouse are pushed
 * through their passiveLeftMoveSpeed and passiveRightMoveSpeed fields. Boxes named TransBoxNor or
 * TransBoxApple instead get their Rigidbody2D velocity set directly. OnTriggerStay2D reapplies the
 * push on every physics step, and OnTriggerExit2D clears it.
 */
using UnityEngine;

public class ConveyorScript : MonoBehaviour
{
    public bool isLeft;
    public float speed;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            // When grounded, this belt's direction is set to speed and the opposite direction is
            // zeroed, so the character is carried one way only. When airborne, only this belt's
            // direction is cleared, so jumping drops the push.
            if (collision.GetComponent<Nell_Script>().isOnGround == true)
            {
                if (isLeft == true)
                {
                    collision.GetComponent<Nell_Script>().passiveLeftMoveSpeed = speed;
                    collision.GetComponent<Nell_Script>().passiveRightMoveSpeed = 0;
                }
                else if (isLeft == false)
                {
                    collision.GetComponent<Nell_Script>().passiveLeftMoveSpeed = 0;
                    collision.GetComponent<Nell_Script>().passiveRightMoveSpeed = speed;
                }
            }
            else if (collision.GetComponent<Nell_Script>().isOnGround == false)
            {
                if (isLeft == true)
                {
                    collision.GetComponent<Nell_Script>().passiveLeftMoveSpeed = 0;
                }
                else if (isLeft == false)
                {
                    collision.GetComponent<Nell_Script>().passiveRightMoveSpeed = 0;
                }
            }
        }
        // Mice are matched by tag, so every mouse instance is affected. Nell and the boxes are
        // matched by exact name.
        if (collision.tag == "Mouse")
        {
            if (collision.GetComponent<MouseScript>().isOnGround == true)
            {
                if (isLeft == true)
                {
                    collision.GetComponent<MouseScript>().passiveLeftMoveSpeed = speed;
                    collision.GetComponent<MouseScript>().passiveRightMoveSpeed = 0;
                }
                else if (isLeft == false)
                {
                    collision.GetComponent<MouseScript>().passiveLeftMoveSpeed = 0;
                    collision.GetComponent<MouseScript>().passiveRightMoveSpeed = speed;
                }
            }
            else if (collision.GetComponent<MouseScript>().isOnGround == false)
            {
                if (isLeft == true)
                {
                    collision.GetComponent<MouseScript>().passiveLeftMoveSpeed = 0;
                }
                else if (isLeft == false)
                {
                    collision.GetComponent<MouseScript>().passiveRightMoveSpeed = 0;
                }
            }
            // This check runs after the block above. For an airborne mouse it also zeroes the
            // opposite direction, so a jumping mouse loses its push in both directions.
            if (collision.GetComponent<MouseScript>().isOnGround == false)
            {
                collision.GetComponent<MouseScript>().passiveLeftMoveSpeed = 0;
                collision.GetComponent<MouseScript>().passiveRightMoveSpeed = 0;
            }
        }
        // The whole velocity is replaced on each step, including y = 0, so a box on the belt keeps
        // no vertical speed. For example, with speed 3 and isLeft false the box moves at (3, 0).
        if (collision.name == "TransBoxNor" || collision.name == "TransBoxApple")
        {
            if (isLeft == true)
            {
                collision.GetComponent<Rigidbody2D>().velocity = new Vector2(-speed, 0);
            }
            else if (isLeft == false)
            {
                collision.GetComponent<Rigidbody2D>().velocity = new Vector2(speed, 0);
            }
        }
    }
    /// <summary>
    /// Clears only this belt's direction, so a value another belt set for the other side stays in
    /// place.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            if (isLeft == true)
            {
                collision.GetComponent<Nell_Script>().passiveLeftMoveSpeed = 0;
            }
            else if (isLeft == false)
            {
                collision.GetComponent<Nell_Script>().passiveRightMoveSpeed = 0;
            }
        }
        if (collision.tag == "Mouse")
        {
            if (isLeft == true)
            {
                collision.GetComponent<MouseScript>().passiveLeftMoveSpeed = 0;
            }
            else if (isLeft == false)
            {
                collision.GetComponent<MouseScript>().passiveRightMoveSpeed = 0;
            }
        }
        // Both branches stop the box dead when it leaves the belt.
        if (collision.name == "TransBoxNor" || collision.name == "TransBoxApple")
        {
            if (isLeft == true)
            {
                collision.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            }
            else if (isLeft == false)
            {
                collision.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            }
        }
    }
}
