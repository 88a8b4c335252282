/*
 * Grabs an object through a trigger and returns it later. When a collider named PlayerHurtZone
 * enters the trigger, it hides that collider's parent object. While the parent
 * StaffEnemyBullScript keeps isCatch set, it pins that object to this child's position. Once the
 * parent clears isCatch, it turns the object to match the parent's isLeftMove, puts it 1.5 units
 * higher, shows it and lets it go.
 */
using UnityEngine;

public class StaffBullCatchScript : MonoBehaviour
{
    private StaffEnemyBullScript staffEnemyBullScript;
    [SerializeField] private GameObject nell;
    [SerializeField] private bool isCatch;

    private void Start()
    {
        staffEnemyBullScript = transform.parent.GetComponent<StaffEnemyBullScript>();
    }
    private void Update()
    {
        if (isCatch)
        {
            if (staffEnemyBullScript.isCatch)
            {
                nell.transform.position = transform.position;
            }

            if (!staffEnemyBullScript.isCatch)
            {
                if (staffEnemyBullScript.isLeftMove)
                {
                    nell.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    nell.transform.localScale = new Vector3(-1, 1, 1);
                }
                nell.transform.position = new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z);
                nell.active = true;
                // Dropping the reference and clearing isCatch stops the pinning, so the release
                // runs only once per catch.
                nell = null;
                isCatch = false;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "PlayerHurtZone")
        {
            staffEnemyBullScript.isCatch = true;
            nell = collision.gameObject.transform.parent.gameObject;
            nell.active = false;
            isCatch = true;
        }
    }
}
