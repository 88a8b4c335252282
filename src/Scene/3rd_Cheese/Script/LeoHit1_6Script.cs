using UnityEngine;

public class LeoHit1_6Script : MonoBehaviour
{
    [SerializeField] StageSystemScript1_6 stageSystemScript1_6;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "NellAttackZone")
        {
            stageSystemScript1_6.Action2();
            Destroy(this.gameObject);
        }
        print(collision.name);
    }
}
