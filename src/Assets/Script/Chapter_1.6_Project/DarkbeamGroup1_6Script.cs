/*
 * Extends a beam one segment at a time. OnReset shrinks every body segment to zero scale and
 * starts the run. Update then grows one segment each time the cooldown runs out and keeps the head
 * 1.1 units right of the current segment.
 */
using UnityEngine;

public class DarkbeamGroup1_6Script : MonoBehaviour
{
    [SerializeField]
    private GameObject[] darkbeamBody;
    [SerializeField]
    private GameObject darkbeamHead;
    [SerializeField]
    private int number;
    [SerializeField]
    private float cdTime = 0.01f;
    [SerializeField]
    private bool isRun;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(isRun == true)
        {
            // The cooldown falls at twice real time and is refilled to only 0.001, so usually one
            // segment grows per frame.
            cdTime -= 2 * Time.deltaTime;
            if(cdTime < 0)
            {
                // With five segments, 0 to 3 are grown and number stops at 4, so the last segment
                // stays at zero scale with the head just past it.
                if (number < darkbeamBody.Length-1)
                {
                    darkbeamBody[number].transform.localScale = new Vector3(1, 1, 1);
                    number += 1;
                    cdTime = 0.001f;
                }
                else
                {
                    isRun = false;
                }
            }
            darkbeamHead.transform.localPosition = new Vector3(darkbeamBody[number].transform.localPosition.x + 1.1f, darkbeamBody[number].transform.localPosition.y, darkbeamBody[number].transform.localPosition.z);
        }
    }

    public void OnReset()
    {
        darkbeamHead.transform.localPosition = darkbeamBody[0].transform.localPosition;
        this.transform.localScale = new Vector3(1, 1, 1);
        for (int i = 0; i < darkbeamBody.Length; i++)
        {
            darkbeamBody[i].transform.localScale = new Vector3(0,0,0);
        }
        number = 0;
        darkbeamHead.GetComponent<SpriteRenderer>().sortingOrder = 50;
        this.transform.localScale = new Vector3(1, 1, 1);

        isRun = true;
    }

}
