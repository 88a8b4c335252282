/*
 * Moves with velocity (speedX, speedY). Mode 2 sets it once in Start and leaves physics free
 * afterwards, while mode 1 reapplies it every frame. Each frame fireExplosionTime falls at 3 per
 * second. When it runs out, the next pooled explosion object, taken in round-robin order, is
 * restarted at the target position. Touching or hitting an object named GroundObject1_2
 * deactivates this object.
 */
using UnityEngine;

public class ExplosionFireBallScript : MonoBehaviour
{
    [SerializeField] private GameObject[] fireExplosionPool;
    private Rigidbody2D rigidbody2D;
    [SerializeField] private int actionMode = 1;
    [SerializeField] private float speedX;
    [SerializeField] private float speedY;
    [SerializeField] private GameObject fireExplosionTargetPosition;
    private int fireExplosionPoolCount = 0;
    [SerializeField] private float fireExplosionTime;

    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        if (actionMode == 2)
        {
            rigidbody2D.velocity = new Vector2(speedX, speedY);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (actionMode == 1)
        {
            rigidbody2D.velocity = new Vector2(speedX, speedY);
        }

        // At 3 per second, the reset value of 0.5 below gives about 0.167 seconds between
        // explosions.
        fireExplosionTime -= 3f * Time.deltaTime;

        if (fireExplosionTime <= 0)
        {
            // Switching the pooled object off and then on runs its disable and enable callbacks,
            // so a reused object starts over.
            fireExplosionPool[fireExplosionPoolCount].active = false;
            fireExplosionPool[fireExplosionPoolCount].active = true;

            // Detaching it lets the explosion stay where it was placed instead of following the
            // fireball.
            fireExplosionPool[fireExplosionPoolCount].transform.parent = null;

            fireExplosionPool[fireExplosionPoolCount].transform.position = fireExplosionTargetPosition.transform.position;

            fireExplosionTime = 0.5f;
            fireExplosionPoolCount++;
            // Wraps back to the first pool entry after the last one, so the pool must not be
            // empty.
            if (fireExplosionPoolCount >= fireExplosionPool.Length)
            {
                fireExplosionPoolCount = 0;
            }
        }
    }


    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "GroundObject1_2")
        {
            gameObject.active = false;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "GroundObject1_2")
        {
            gameObject.active = false;
        }
    }
}
