/*
 * Moves its parent right at 30 units per second. On touching the object named DragonHurtArea, it
 * spawns a mirrored hit effect and destroys the parent, which removes this object with it.
 */
using UnityEngine;

public class BoltAttaceArea1_6Script : MonoBehaviour
{
    [SerializeField]
    private GameObject hitEffect;
    void Start()
    {
    }

    void Update()
    {
        transform.parent.transform.position = new Vector3(transform.parent.transform.position.x + 30 * Time.deltaTime, transform.parent.transform.position.y, transform.parent.transform.position.z);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.name=="DragonHurtArea")
        {
            GameObject hitVFX= Instantiate(hitEffect, transform.parent.transform.position, Quaternion.identity);
            // An X scale of -1 mirrors the effect horizontally.
            hitVFX.transform.localScale =new Vector3(-1, 1, 1);
            Destroy(transform.parent.gameObject);
        }
    }
}
