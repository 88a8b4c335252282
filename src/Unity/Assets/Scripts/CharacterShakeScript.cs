/*
 * While isRun is true, nudges the serialized transform in a four-step cycle. Step 0 moves it +0.05
 * on x, step 2 moves it -0.05, and steps 1 and 3 do nothing, so each cycle ends where it began.
 */
using UnityEngine;

public class CharacterShakeScript : MonoBehaviour
{
    [SerializeField] private Transform transform;
    private float CDTime;
    private int part;
    public bool isRun;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isRun == true)
        {
            // CDTime starts at 0 and is never reset, so once it is below zero the cycle advances
            // one step every frame.
            CDTime -= 1f * Time.deltaTime;
            if (CDTime < 0)
            {
                switch (part)
                {
                    case 0:
                        transform.position = new Vector3(transform.position.x + 0.05f, transform.position.y, transform.position.z);
                        break;
                    case 2:
                        transform.position = new Vector3(transform.position.x - 0.05f, transform.position.y, transform.position.z);
                        break;
                }
                // Part runs 0, 1, 2, 3 and then back to 0.
                if (part < 3)
                {
                    part++;
                }
                else
                {
                    part = 0;
                }
            }
        }
    }
}
