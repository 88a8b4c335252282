/*
 * Steps four attack hit areas through the "Attack" animation by its normalized time. Area 0 is
 * active below 0.4, area 1 above 0.45, area 2 above 0.65 and area 3 above 0.85, and each stage
 * turns off the one before. The sound plays once per Attack, and leaving the state clears every
 * area and resets the sound flag.
 */
using UnityEngine;

public class LeoStrapAttackScript : LaserObjectGroup
{
    [SerializeField] Animator leoAnim;
    AnimatorStateInfo animStateInfo;
    [SerializeField] GameObject[] attackArea;
    [SerializeField] AudioSource attackSound;
    bool isPlaySound;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        animStateInfo = leoAnim.GetCurrentAnimatorStateInfo(0);
        if (animStateInfo.normalizedTime < 0.4f && animStateInfo.IsName("Attack"))
        {
            if (!isPlaySound)
            {
               attackSound.Play();
                isPlaySound = true;
            }
            attackArea[0].active = true;
        }
        // At 0.7, both this block and the next one run, so area 1 is turned on and then off in the
        // same frame, leaving only area 2. Between 0.4 and 0.45, area 0 simply stays on.
        if (animStateInfo.normalizedTime > 0.45f && animStateInfo.IsName("Attack")) 
        {

            attackArea[1].active = true;
            attackArea[0].active = false;

        }
        if (animStateInfo.normalizedTime > 0.65f && animStateInfo.IsName("Attack"))
        {

            attackArea[2].active = true;
            attackArea[1].active = false;

        }

        if (animStateInfo.normalizedTime > 0.85f && animStateInfo.IsName("Attack"))
        {

            attackArea[3].active = true;
            attackArea[2].active = false;

        }

        if (!animStateInfo.IsName("Attack"))
        {

            attackArea[3].active = false;
            attackArea[2].active = false;
            attackArea[1].active = false;
            attackArea[0].active = false;
            isPlaySound = false;

        }

    }
}
