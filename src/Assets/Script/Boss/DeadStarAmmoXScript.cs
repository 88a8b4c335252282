using UnityEngine;

public class DeadStarAmmoXScript : MonoBehaviour
{
    [SerializeField]
    private GameObject ammo;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        ammo.transform.localPosition = new Vector3(ammo.transform.localPosition.x + 20 * Time.deltaTime, ammo.transform.localPosition.y, ammo.transform.localPosition.z);
    }
}
