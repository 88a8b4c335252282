/*
 * Moves a bolt left at 15 units per second. When it enters an object named AbsorbArea, it makes
 * the parent's EnegyCatcherScript charge, plays a hit sound chosen by the dragon's hp and shakes
 * the camera. On the first hit it also spawns a flash and pushes the bolt to z -100, and one
 * second later it resets and hides the bolt.
 */
using UnityEngine;

public class CyberDragonThunderboltScript : MonoBehaviour
{
    [SerializeField]
    private GameObject ThunderBoltFlash;
    [SerializeField]
    private bool isCreate;
    [SerializeField]
    private AudioSource[] soundEffect;
    [SerializeField]
    private CyberDragon1_6Script cyberDragon1_6Script;
    [SerializeField]
    private AudioSource chargedFireSound;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        this.transform.position = new Vector3(this.transform.position.x - 15 * Time.deltaTime, this.transform.position.y, this.transform.position.z);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "AbsorbArea")
        {
            collision.transform.parent.GetComponent<EnegyCatcherScript>().Charging();
            collision.transform.parent.GetComponent<EnegyCatcherScript>().ThunderredOff();
            collision.transform.parent.GetComponent<EnegyCatcherScript>().isCharging = true;

            // Above 1 hp the first sound plays; at 1 hp or less the second one plays.
            if (cyberDragon1_6Script.hp > 1)
            {
                soundEffect[0].Play();
            }
            else
            {
                soundEffect[1].Play();
            }
            var Preset = Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.ShakePresets[1];
            Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.Shake(Preset);

            // isCreate keeps repeated entries within that second from spawning more flashes or
            // scheduling HitOver again.
            if (isCreate == false)
            {
                isCreate = true;
                GameObject go = Instantiate(ThunderBoltFlash, this.transform.position, Quaternion.identity);
                this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, -100);

                if (cyberDragon1_6Script.hp > 1)
                {
                    chargedFireSound.Play();
                }

                Invoke("HitOver", 1.0f);
            }
            // At 1 hp or less with an actionNumber under 20, the catcher is flagged isDestory.
            if (cyberDragon1_6Script.hp <= 1 && cyberDragon1_6Script.actionNumber < 20)
            {
                collision.transform.parent.GetComponent<EnegyCatcherScript>().isDestory = true;
            }
        }
    }

    void HitOver()
    {
        isCreate = false;
        // The fixed local position is where the bolt starts from when it is next activated.
        this.transform.localPosition = new Vector3(-2.820007f, 1.87f, -1);
        this.gameObject.active = false;
    }

}
