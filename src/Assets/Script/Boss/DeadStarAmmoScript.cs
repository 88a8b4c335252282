/*
 * Aims a projectile at the object named Nell once at spawn, then slides the child shootObject
 * along the parent's local x axis at 20 units per second, so it travels toward where Nell stood at
 * spawn; any exception from the move is swallowed.
 */
using UnityEngine;

public class DeadStarAmmoScript : MonoBehaviour
{
    [SerializeField]
    private GameObject Nell;
    [SerializeField]
    private GameObject aimObject;
    [SerializeField]
    private GameObject shootObject;
    // Start is called before the first frame update
    void Start()
    {
        Nell = GameObject.Find("Nell");
        var dir = (Nell.transform.position - transform.position).normalized;
        this.transform.right = dir;
    }

    // Update is called once per frame
    void Update()
    {
        try
        {
            shootObject.transform.localPosition = new Vector3(shootObject.transform.localPosition.x + 20 * Time.deltaTime, shootObject.transform.localPosition.y, shootObject.transform.localPosition.z);
        }
        catch
        {

        }


    }
}
