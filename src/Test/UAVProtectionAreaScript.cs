/*
 * Makes a protection zone that, while boss action numbers are below 5, is active only when the
 * hurt collider is off. An object named NellAttackZone that enters while the zone is active turns
 * on the attack object and calls Fire on the target's BangCameraSript.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;

public class UAVProtectionAreaScript : MonoBehaviour
{
    [SerializeField]private BoxCollider2D areaCollider;
    [SerializeField] private BoxCollider2D hurtCollider;
    [SerializeField] private GameObject attackObj;
    [SerializeField] private BossBangActionScript bossBangActionScript;
    [SerializeField] private Transform targetTransform;

    void Start()
    {
        
    }

    void Update()
    {
        if (bossBangActionScript.actionNumber < 5) 
        {
            areaCollider.enabled = !hurtCollider.enabled;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "NellAttackZone" && areaCollider.enabled == true)
        {
            attackObj.active = true;

            targetTransform.GetComponent<BangCameraSript>().Fire();
        }
    }
}
