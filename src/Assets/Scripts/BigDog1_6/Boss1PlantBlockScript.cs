/*
 * Gives the block a random launch velocity once, at Start.
 */
using UnityEngine;

public class Boss1PlantBlockScript : MonoBehaviour
{
    private Rigidbody2D rigidbody2D;
    public bool isApple;
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();

        if (isApple == false)
        {
            // int Range excludes the upper bound: x falls in -30..29 and y in 5..29, while an
            // apple gets x in -10..9 and y in 15..17.
            rigidbody2D.velocity = new Vector2(Random.Range(-30, 30), Random.Range(5, 30));
        }
        else if (isApple == true)
        {
            rigidbody2D.velocity = new Vector2(Random.Range(-10, 10), Random.Range(15, 18));
        }
    }

    void Update()
    {
        
    }
}
