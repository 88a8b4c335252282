/*
 * Launches the bomb straight up at 8 units per second when it starts, then checks its height each
 * frame; once it falls below y = -28.5 it spawns the explosion effect there and a sound at the
 * origin, then removes itself.
 */
using UnityEngine;

public class AI_BombScript : MonoBehaviour
{
    Rigidbody2D rigidbody2D;
    [SerializeField] GameObject explosion;
    [SerializeField] GameObject explosionSound;

    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();

        rigidbody2D.velocity = new Vector2(0, 8);
    }

    // Update is called once per frame
    void Update()
    {

        if (transform.position.y < -28.5)
        {

            GameObject explosionSoundTemp = Instantiate(explosionSound, new Vector3(0, 0, 0), Quaternion.identity);
            explosionSoundTemp.SetActive(true);
            GameObject explosionTemp = Instantiate(explosion, transform.position, Quaternion.identity);
            explosionTemp.SetActive(true);
            Destroy(gameObject);
        }
    }
}
