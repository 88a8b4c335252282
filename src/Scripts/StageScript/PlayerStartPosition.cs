/*
 * On Awake, places the player at the saved checkpoint of the stage named in the inspector, and for
 * some stages puts the linked scene objects into the state that checkpoint implies. Awake compares
 * the stage string with six stage keys and calls the matching stage method. Each method reads an
 * integer saved in PlayerPrefs under the stage key and moves this transform to the coordinates for
 * that value. A missing key reads as 0, which for the first four stages is the opening spot;
 * values with no branch leave the player where the scene placed it.
 */
using UnityEngine;

public class PlayerStartPosition : MonoBehaviour
{
    /// <summary>
    /// Must equal one of "1-1" to "1-6" exactly; any other value makes Awake change nothing.
    /// </summary>
    [SerializeField]private string stageNumber;
    /// <summary>
    /// Only the 1-4 stage reads this flag; when false the player still moves but none of the linked
    /// objects are touched.
    /// </summary>
    [SerializeField] private bool isObjActive;
    /// <summary>
    /// Each stage uses fixed indices, so the inspector order matters: 1-3 checkpoint 5 needs at
    /// least five entries, 1-4 uses indices up to 12 and 1-6 up to 5, and a shorter array makes the
    /// access throw.
    /// </summary>
    [SerializeField] private GameObject[] targetObj;
    void Awake()
    {
        // These are separate ifs, but the keys are distinct, so at most one stage method runs.
        if (stageNumber == "1-1")
        {
            Scene1_1();
        }

        if (stageNumber == "1-2")
        {
            Scene1_2();
        }
        
        if (stageNumber == "1-3")
        {
            Scene1_3();
        }
        
        if (stageNumber == "1-4")
        {
            Scene1_4();
        }
        
        if (stageNumber == "1-5")
        {
            Scene1_5();
        }

        if (stageNumber == "1-6")
        {
            Scene1_6();
        }
    }
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void Scene1_1()
    {
        if (PlayerPrefs.GetInt("1-1") == 0)
        {
            // Value 0, also what a missing key gives, is the stage's opening spot.
            transform.position = new Vector3(-12, -3.520016f, 0);
        }else if (PlayerPrefs.GetInt("1-1") == 1)
        {
            transform.position = new Vector3(109, -3.520016f, 0);
        }else if (PlayerPrefs.GetInt("1-1") == 2)
        {
            transform.position = new Vector3(168, -1, 0);
        }else if (PlayerPrefs.GetInt("1-1") == 3)
        {
            transform.position = new Vector3(214, -1, 0);
        }
    }
    
    private void Scene1_2()
    {
        if (PlayerPrefs.GetInt("1-2") == 0)
        {
            transform.position = new Vector3(-12, -2.53f, 0);
        }else if (PlayerPrefs.GetInt("1-2") == 1)
        {
            transform.position = new Vector3(109, -3.520016f, 0);
        }else if (PlayerPrefs.GetInt("1-2") == 2)
        {
            transform.position = new Vector3(221, -3.520016f, 0);
        }else if (PlayerPrefs.GetInt("1-2") == 3)
        {
            transform.position = new Vector3(50, -3.520016f, 0);
        }
        else if (PlayerPrefs.GetInt("1-2") == 4)
        {
            transform.position = new Vector3(188, -4, 0);
        }
    }
    
    private void Scene1_3()
    {
        if (PlayerPrefs.GetInt("1-3") == 0)
        {
            transform.position = new Vector3(-12, -3.520016f, 0);
        }else if (PlayerPrefs.GetInt("1-3") == 1)
        {
            transform.position = new Vector3(94, -4, 0);
        }else if (PlayerPrefs.GetInt("1-3") == 2)
        {
            transform.position = new Vector3(165.4908f, 6.439985f, 0);
        }else if (PlayerPrefs.GetInt("1-3") == 3)
        {
            transform.position = new Vector3(231, 4.4399f, 0);
        }else if (PlayerPrefs.GetInt("1-3") == 4)
        {
            transform.position = new Vector3(28, -4, 0);
        }else if (PlayerPrefs.GetInt("1-3") == 5)
        {
            transform.position = new Vector3(126, 0.4550025f, 0);
            // Checkpoint 5 also hides the first five linked objects, indices 0 to 4.
            for (int i = 0; i < 5; i++)
            {
                targetObj[i].active = false;
            }
        }
    }

    private void Scene1_4()
    {
        // Each checkpoint repeats all earlier object changes itself: index 0 is moved near the
        // checkpoint, indices 1 and 2 are destroyed from checkpoint 4 on, 3 and 4 from 6 on, 7
        // from 7 on, and 8 and 12 from 8 on.
        if (PlayerPrefs.GetInt("1-4") == 0)
        {
            transform.position = new Vector3(-12, -2.559973f, 0);
        }else if (PlayerPrefs.GetInt("1-4") == 1)
        {
            transform.position = new Vector3(16.6f, -3.6f, 0);
            if (isObjActive == true)
            {
                targetObj[0].transform.position = new Vector3(17.5f, 4.433547f, 0);
            }
        }else if (PlayerPrefs.GetInt("1-4") == 2)
        {
            transform.position = new Vector3(52.6f, -6.5f, 0);
            if (isObjActive == true)
            {
                targetObj[0].transform.position = new Vector3(51.11017f, 3.392495f, 0);
            }
        }else if (PlayerPrefs.GetInt("1-4") == 3)
        {
            transform.position = new Vector3(78.64959f, -4.559992f, 0);
            if (isObjActive == true)
            {
                targetObj[0].transform.position = new Vector3(77, 3.392495f, 0);
            }
        }else if (PlayerPrefs.GetInt("1-4") == 4)
        {
            transform.position = new Vector3(113.5f, -1.545002f, 0);
            if (isObjActive == true)
            {
                targetObj[0].transform.position = new Vector3(110, 5.392469f, 0);
                Destroy(targetObj[1].gameObject);
                Destroy(targetObj[2].gameObject);
                // Only checkpoint 4 plays the audio source on index 11.
                targetObj[11].GetComponent<AudioSource>().Play();
            }
        }else if (PlayerPrefs.GetInt("1-4") == 5)
        {
            transform.position = new Vector3(140.1884f, -0.5599904f, 0f);
            if (isObjActive == true)
            {
                targetObj[0].transform.position = new Vector3(135f, 3.392524f, 0);
                Destroy(targetObj[1].gameObject);
                Destroy(targetObj[2].gameObject);
            }
        }
        else if (PlayerPrefs.GetInt("1-4") == 6)
        {
            transform.position = new Vector3(171.7391f, 1.439997f, 0);
            if (isObjActive == true)
            {
                targetObj[0].transform.position = new Vector3(161.7899f, 5.3925f, 0);
                Destroy(targetObj[1].gameObject);
                Destroy(targetObj[2].gameObject);
                Destroy(targetObj[3].gameObject);
                Destroy(targetObj[4].gameObject);
                // Index 5 is shown from checkpoint 6 on; at 7 and 8 it is also moved to the
                // player's spawn point, and at 9 to the checkpoint 8 spot.
                targetObj[5].active = true;
            }
        }
        else if (PlayerPrefs.GetInt("1-4") == 7)
        {
            transform.position = new Vector3(186.77f, -2.559976f, 0);
            if (isObjActive == true)
            {
                targetObj[0].transform.position = new Vector3(187.4f, 5.3925f, 0);
                Destroy(targetObj[1].gameObject);
                Destroy(targetObj[2].gameObject);
                Destroy(targetObj[3].gameObject);
                Destroy(targetObj[4].gameObject);
                targetObj[5].active = true;
                targetObj[5].transform.position = new Vector3(186.77f, -2.559976f, 0);
                // Index 6 is hidden from checkpoint 7 on.
                targetObj[6].active = false;
                Destroy(targetObj[7].gameObject);
            }
        }
        else if (PlayerPrefs.GetInt("1-4") == 8)
        {
            transform.position = new Vector3(230, 1.439992f, 0);
            if (isObjActive == true)
            {
                targetObj[0].transform.position = new Vector3(226.67f, 5.3925f, 0);
                Destroy(targetObj[1].gameObject);
                Destroy(targetObj[2].gameObject);
                Destroy(targetObj[3].gameObject);
                Destroy(targetObj[4].gameObject);
                targetObj[5].active = true;
                targetObj[5].transform.position = new Vector3(230, 1.439992f, 0);
                targetObj[6].active = false;
                Destroy(targetObj[7].gameObject);
                Destroy(targetObj[8].gameObject);
                // For indices 9 and 10 the local x is read back and kept, y is set and z becomes
                // 0.
                targetObj[9].transform.localPosition = new Vector3(targetObj[9].transform.localPosition.x, -2.5f, 0);
                targetObj[10].transform.localPosition = new Vector3(targetObj[10].transform.localPosition.x, 5.5f, 0);
                Destroy(targetObj[12].gameObject);
            }
        }
        else if (PlayerPrefs.GetInt("1-4") == 9)
        {
            transform.position = new Vector3(278.5f, 0, 0);
            if (isObjActive == true)
            {
                targetObj[0].transform.position = new Vector3(284f, -3.607461f, 0);
                Destroy(targetObj[1].gameObject);
                Destroy(targetObj[2].gameObject);
                Destroy(targetObj[3].gameObject);
                Destroy(targetObj[4].gameObject);
                targetObj[5].active = true;
                targetObj[5].transform.position = new Vector3(230, 1.439992f, 0);
                targetObj[6].active = false;
                Destroy(targetObj[7].gameObject);
                Destroy(targetObj[8].gameObject);
                targetObj[9].transform.localPosition = new Vector3(targetObj[9].transform.localPosition.x, -2.5f, 0);
                targetObj[10].transform.localPosition = new Vector3(targetObj[10].transform.localPosition.x, 5.5f, 0);
                Destroy(targetObj[12].gameObject);
            }
        }
    }

    /// <summary>
    /// Only value 1 has a branch, so 0 or any other saved value keeps the placed position.
    /// </summary>
    private void Scene1_5()
    {
        if (PlayerPrefs.GetInt("1-5") == 1)
        {
            transform.position = new Vector3(85.5f, -3.545016f, 0);
        }
    }

    private void Scene1_6()
    {
        // The values are checked by separate ifs but are exclusive, so at most one branch runs.
        if (PlayerPrefs.GetInt("1-6") == 1)
        {
            transform.position = new Vector3(41, 1.454992f, 0);
            targetObj[0].active = false;
            targetObj[1].active = false;
        }
        if (PlayerPrefs.GetInt("1-6") == 2)
        {
            // From checkpoint 2 on, indices 0 to 2 are hidden and index 3 shown, while checkpoint
            // 1 hides only 0 and 1.
            transform.position = new Vector3(70, -3.54498f, 0);
            targetObj[0].active = false;
            targetObj[1].active = false;
            targetObj[2].active = false;
            targetObj[3].active = true;
        }
        if (PlayerPrefs.GetInt("1-6") == 3)
        {
            transform.position = new Vector3(104.4412f, 1.454997f, 0);
            targetObj[0].active = false;
            targetObj[1].active = false;
            targetObj[2].active = false;
            targetObj[3].active = true;
        }
        if (PlayerPrefs.GetInt("1-6") == 4)
        {
            transform.position = new Vector3(128.3316f, 0.4550097f, 0);
            targetObj[0].active = false;
            targetObj[1].active = false;
            targetObj[2].active = false;
            targetObj[3].active = true;
            // Only the local x of index 4 changes, following the checkpoint: 142.16 at 4, 173.16
            // at 5, 204.25 at 6 and 238.25 at 7, with y and z kept.
            targetObj[4].transform.localPosition = new 
                Vector3(142.1563f, targetObj[4].transform.localPosition.y, targetObj[4].transform.localPosition.z);
        }
        if (PlayerPrefs.GetInt("1-6") == 5)
        {
            transform.position = new Vector3(161, 0.5f, 0);
            targetObj[0].active = false;
            targetObj[1].active = false;
            targetObj[2].active = false;
            targetObj[3].active = true;
            targetObj[4].transform.localPosition = new Vector3(173.1563f, targetObj[4].transform.localPosition.y, targetObj[4].transform.localPosition.z);
        }
        if (PlayerPrefs.GetInt("1-6") == 6)
        {
            transform.position = new Vector3(192, -3.544976f, 0);
            targetObj[0].active = false;
            targetObj[1].active = false;
            targetObj[2].active = false;
            targetObj[3].active = true;
            targetObj[4].transform.localPosition = new Vector3(204.25f, targetObj[4].transform.localPosition.y, targetObj[4].transform.localPosition.z);
        }
        if (PlayerPrefs.GetInt("1-6") == 7)
        {
            transform.position = new Vector3(238, 0.5f, 0);
            targetObj[0].active = false;
            targetObj[1].active = false;
            targetObj[2].active = false;
            targetObj[3].active = true;
            targetObj[4].transform.localPosition = new Vector3(238.25f, targetObj[4].transform.localPosition.y, targetObj[4].transform.localPosition.z);
            // Only checkpoint 7 moves index 5, and it sets a world position rather than a local
            // one.
            targetObj[5].transform.position = new Vector3(220.5f, 6.5f, 0);
        }
    }
}
