/*
 * Marks level checkpoints as reached and keeps that progress in PlayerPrefs. Each checkpoint's
 * stageNumber names a level key ("1-1" to "1-6") and an index within that level. When the collider
 * named Nell enters, OnTriggerEnter2D writes the index under the level key and fires the sound and
 * particle objects once. flagCheck runs at Start and every frame; when the stored index equals
 * this checkpoint's own, it plays the used animation and clears isCanPlaySound, so that checkpoint
 * won't replay its effects.
 */
using UnityEngine;

public class CheckPointScript : MonoBehaviour
{
    /// <summary>
    /// Chooses both the level key and the index. A bare level name such as "1-2" is index 1, and a
    /// suffix gives the rest, e.g. "1-2-3" is index 3 under key "1-2". Levels 1-5 and 1-6 spell
    /// index 1 with a "-1" suffix. A value outside the listed strings never saves or matches.
    /// </summary>
    [SerializeField] string stageNumber;
    [SerializeField] Animator anim;
    [SerializeField] GameObject soundEffect;
    [SerializeField] GameObject particle;
    /// <summary>
    /// Gate for the one-time sound and particle. It is cleared by flagCheck when progress already
    /// sits on this checkpoint, and again after the effects fire.
    /// </summary>
    [SerializeField] bool isCanPlaySound = true;
    
    // Start is called before the first frame update
    void Start()
    {
        // Checks saved progress before the first frame, so a checkpoint already reached shows as
        // used and stays silent if touched again.
        flagCheck();
    }

    // Update is called once per frame
    void Update()
    {
        // Rechecked every frame, so the used animation follows PlayerPrefs as soon as a trigger
        // writes it; Play is issued again each frame while the stored index matches.
        flagCheck();
        if (Input.GetKeyDown(KeyCode.P))
        {
            // The P key sets level 1-1's progress back to 0, which matches no checkpoint because
            // indices start at 1; other levels are untouched.
            PlayerPrefs.SetInt("1-1", 0);
        }
    }

    /// <summary>
    /// Each block pairs one stageNumber with the value it expects under its level key. GetInt
    /// returns 0 for a key never saved, so on fresh data nothing matches. Example: "1-3-4" matches
    /// only when key "1-3" holds 4.
    /// </summary>
    void flagCheck()
    {
        //1-1
        if (stageNumber == "1-1" && PlayerPrefs.GetInt("1-1") == 1)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-1-2" && PlayerPrefs.GetInt("1-1") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-1-3" && PlayerPrefs.GetInt("1-1") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        //1-2
        if (stageNumber == "1-2" && PlayerPrefs.GetInt("1-2") == 1)
        {
            // Level 1-2 has four checkpoints, indices 1 to 4.
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-2-2" && PlayerPrefs.GetInt("1-2") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-2-3" && PlayerPrefs.GetInt("1-2") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-2-4" && PlayerPrefs.GetInt("1-2") == 4)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        //1-3
        if (stageNumber == "1-3" && PlayerPrefs.GetInt("1-3") == 1)
        {
            // Level 1-3 runs indices 1 to 5.
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-3-2" && PlayerPrefs.GetInt("1-3") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-3-3" && PlayerPrefs.GetInt("1-3") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-3-4" && PlayerPrefs.GetInt("1-3") == 4)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-3-5" && PlayerPrefs.GetInt("1-3") == 5)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        //1-4
        if (stageNumber == "1-4" && PlayerPrefs.GetInt("1-4") == 1)
        {
            // Level 1-4 has nine checkpoints, indices 1 to 9.
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-2" && PlayerPrefs.GetInt("1-4") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-3" && PlayerPrefs.GetInt("1-4") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-4" && PlayerPrefs.GetInt("1-4") == 4)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-5" && PlayerPrefs.GetInt("1-4") == 5)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-6" && PlayerPrefs.GetInt("1-4") == 6)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-7" && PlayerPrefs.GetInt("1-4") == 7)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-8" && PlayerPrefs.GetInt("1-4") == 8)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-9" && PlayerPrefs.GetInt("1-4") == 9)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        //1-5
        if (stageNumber == "1-5-1" && PlayerPrefs.GetInt("1-5") == 1)
        {
            // Level 1-5 has a single checkpoint, named with the -1 suffix.
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        //1-6
        if (stageNumber == "1-6-1" && PlayerPrefs.GetInt("1-6") == 1)
        {
            // Level 1-6 runs from 1-6-1 to 1-6-7, indices 1 to 7.
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-6-2" && PlayerPrefs.GetInt("1-6") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-6-3" && PlayerPrefs.GetInt("1-6") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-6-4" && PlayerPrefs.GetInt("1-6") == 4)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-6-5" && PlayerPrefs.GetInt("1-6") == 5)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-6-6" && PlayerPrefs.GetInt("1-6") == 6)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-6-7" && PlayerPrefs.GetInt("1-6") == 7)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
    }

    /// <summary>
    /// Only an object named Nell counts. The save is written unconditionally, so touching an
    /// earlier checkpoint after a later one lowers the stored index; e.g. touching 1-4-2 after
    /// 1-4-5 stores 2.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "Nell")
        {
            // Disabling this object's BoxCollider2D stops that collider from raising the trigger
            // again while the object lives.
            GetComponent<BoxCollider2D>().enabled = false;
            if (stageNumber == "1-1")
            {
                PlayerPrefs.SetInt("1-1", 1);
            }

            if (stageNumber == "1-1-2")
            {
                PlayerPrefs.SetInt("1-1", 2);
            }

            if (stageNumber == "1-1-3")
            {
                PlayerPrefs.SetInt("1-1", 3);
            }

            if (stageNumber == "1-2")
            {
                PlayerPrefs.SetInt("1-2", 1);
            }

            if (stageNumber == "1-2-2")
            {
                PlayerPrefs.SetInt("1-2", 2);
            }

            if (stageNumber == "1-2-3")
            {
                PlayerPrefs.SetInt("1-2", 3);
            }

            if (stageNumber == "1-2-4")
            {
                PlayerPrefs.SetInt("1-2", 4);
            }

            if (stageNumber == "1-3")
            {
                PlayerPrefs.SetInt("1-3", 1);
            }

            if (stageNumber == "1-3-2")
            {
                PlayerPrefs.SetInt("1-3", 2);
            }

            if (stageNumber == "1-3-3")
            {
                PlayerPrefs.SetInt("1-3", 3);
            }

            if (stageNumber == "1-3-4")
            {
                PlayerPrefs.SetInt("1-3", 4);
            }

            if (stageNumber == "1-3-5")
            {
                PlayerPrefs.SetInt("1-3", 5);
            }

            if (stageNumber == "1-4")
            {
                PlayerPrefs.SetInt("1-4", 1);
            }

            if (stageNumber == "1-4-2")
            {
                PlayerPrefs.SetInt("1-4", 2);
            }

            if (stageNumber == "1-4-3")
            {
                PlayerPrefs.SetInt("1-4", 3);
            }

            if (stageNumber == "1-4-4")
            {
                PlayerPrefs.SetInt("1-4", 4);
                // Reaching 1-4-4 also sets a separate StageClear1-4.1 flag to 1, alongside the
                // level progress.
                PlayerPrefs.SetInt("StageClear1-4.1", 1);
            }

            if (stageNumber == "1-4-5")
            {
                PlayerPrefs.SetInt("1-4", 5);
            }

            if (stageNumber == "1-4-6")
            {
                PlayerPrefs.SetInt("1-4", 6);
            }

            if (stageNumber == "1-4-7")
            {
                PlayerPrefs.SetInt("1-4", 7);
            }

            if (stageNumber == "1-4-8")
            {
                PlayerPrefs.SetInt("1-4", 8);
            }

            if (stageNumber == "1-4-9")
            {
                PlayerPrefs.SetInt("1-4", 9);
            }

            if (stageNumber == "1-5-1")
            {
                PlayerPrefs.SetInt("1-5", 1);
            }

            if (stageNumber == "1-6-1")
            {
                PlayerPrefs.SetInt("1-6", 1);
            }

            if (stageNumber == "1-6-2")
            {
                PlayerPrefs.SetInt("1-6", 2);
            }

            if (stageNumber == "1-6-3")
            {
                PlayerPrefs.SetInt("1-6", 3);
            }

            if (stageNumber == "1-6-4")
            {
                PlayerPrefs.SetInt("1-6", 4);
            }

            if (stageNumber == "1-6-5")
            {
                PlayerPrefs.SetInt("1-6", 5);
            }

            if (stageNumber == "1-6-6")
            {
                PlayerPrefs.SetInt("1-6", 6);
            }

            if (stageNumber == "1-6-7")
            {
                PlayerPrefs.SetInt("1-6", 7);
            }

            // This check runs before the next flagCheck. A checkpoint not reached before still has
            // the flag set, so it plays its effects on the touch that saves it.
            if (isCanPlaySound == true)
            {
                // Turns on the sound and particle objects and clears the flag, so a later touch
                // stays silent.
                soundEffect.active = true;
                isCanPlaySound = false;
                particle.active = true;
            }
        }
    }
}
