/*
 * Puts the boss object named Bang into a weak state when Bang enters this trigger during its
 * action 6, unless it is already weak.
 */
using UnityEngine;


public class BangRocketWeakScript : MonoBehaviour
{
    private BossBangActionScript bossBangActionScript;
    // Start is called before the first frame update
    void Start()
    {
        // Looked up once; if no object named Bang exists, GetComponent is called on null and
        // throws.
        this.bossBangActionScript = GameObject.Find("Bang").GetComponent<BossBangActionScript>();
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "Bang")
        {
            // Once isWeak is set, later entries change nothing, so the switch happens only once.
            if(bossBangActionScript.isWeak == false)
            {
                if (bossBangActionScript.actionNumber == 6)
                {
                    bossBangActionScript.isWeak = true;
                    bossBangActionScript.isFireWeapon = false;
                    bossBangActionScript.isGetWeapon = false;
                    bossBangActionScript.isKeepWeapon = false;
                    // These public fields are written directly, so this trigger and
                    // BossBangActionScript share one state.
                    bossBangActionScript.JumpCount = -9;
                    bossBangActionScript.attackTime = 5f;
                    bossBangActionScript.bangHurtArea.enabled = true;

                }
            }
        }
    }
        
}
