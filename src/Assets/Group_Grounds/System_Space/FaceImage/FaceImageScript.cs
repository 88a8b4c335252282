/*
 * Chooses which face image to show from the life, movement and ground flags on nell_Script. Update
 * hides every entry from index 1 up, then shows entry 0 when idle on the ground, 5 when moving on
 * the ground, or 1 when airborne. When not alive it shows entry 3 and hides 0. HideCube and
 * GetCoin show entry 4 or 2 and set recoverTime to 0.5 seconds. Until ReduceTime counts that back
 * down to zero, Update's state rules are skipped.
 */
using UnityEngine;

public class FaceImageScript : MonoBehaviour
{
    private int modeNumber = 1;
    /// <summary>
    /// Must hold at least six entries, since indices up to 5 are used directly.
    /// </summary>
    public GameObject[] imageGroup;
    [SerializeField] private float recoverTime = 0f;
    public Nell_Script nell_Script;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (nell_Script.isLife == false)
        {
            // Clearing the timer here lets the state rules apply again as soon as the character is
            // alive.
            recoverTime = 0f;
            imageGroup[3].active = true;
            imageGroup[0].active = false;
        }

        if (nell_Script.isLife)
        {
            if ((nell_Script.isMove == false) && (nell_Script.isOnGround == true) && (recoverTime == 0))
            {
                // The loop starts at 1, so entry 0 is left for the lines below to set.
                for (int i = 1; i < imageGroup.Length; i++)
                {
                    imageGroup[i].active = false;
                }

                imageGroup[0].active = true;
            }

            if ((nell_Script.isMove == true) && (nell_Script.isOnGround == true) && (recoverTime == 0))
            {
                for (int i = 1; i < imageGroup.Length; i++)
                {
                    imageGroup[i].active = false;
                }

                imageGroup[5].active = true;
                imageGroup[0].active = false;
            }

            if ((nell_Script.isOnGround == false) && (recoverTime == 0))
            {
                for (int i = 1; i < imageGroup.Length; i++)
                {
                    imageGroup[i].active = false;
                }

                imageGroup[1].active = true;
                imageGroup[0].active = false;
            }
        }


        ReduceTime();
    }

    void ReduceTime()
    {
        if (recoverTime > 0)
        {
            recoverTime -= 1.0f * Time.deltaTime;
        }
        else
        {
            // Clamps to exactly zero because Update tests recoverTime == 0. For example, 0.01
            // minus a 0.016 frame gives -0.006, and the next frame resets that to 0.
            recoverTime = 0.0f;
        }
    }


    public void HideCube()
    {
        // Holds the reaction face for half a second before the state rules take over again.
        recoverTime = 0.5f;
        for (int i = 1; i < imageGroup.Length; i++)
        {
            imageGroup[i].active = false;
        }

        imageGroup[4].active = true;
        imageGroup[0].active = false;
    }

    public void GetCoin()
    {
        recoverTime = 0.5f;
        for (int i = 1; i < imageGroup.Length; i++)
        {
            imageGroup[i].active = false;
        }

        imageGroup[2].active = true;
        imageGroup[0].active = false;
    }
}
