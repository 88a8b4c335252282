/*
 * Resets two groups of three mice, marks one random mouse in each group as holding the apple, and
 * 2 s later sends every mouse toward its own fixed x position with a random second argument.
 */
using UnityEngine;

public class AudienceMouseGroupScript : MonoBehaviour
{
    [SerializeField]GameObject[] leftGroup;
    [SerializeField]GameObject[] rightGroup;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Expects both arrays to hold at least three objects, each with a Rigidbody2D and a
    /// Boss1_5MouseScript.
    /// </summary>
    public void ReadyPosition()
    {
        for(int i= 0;i < 3;i++)
        {
            leftGroup[i].GetComponent<Rigidbody2D>().velocity=new Vector2(0,0);
            rightGroup[i].GetComponent<Rigidbody2D>().velocity=new Vector2(0,0);
            leftGroup[i].transform.localPosition=new Vector3(0,0,0);
            rightGroup[i].transform.localPosition=new Vector3(0,0,0);
            leftGroup[i].GetComponent<Boss1_5MouseScript>().InitializationObject();
            rightGroup[i].GetComponent<Boss1_5MouseScript>().InitializationObject();
        }
        // Runs after InitializationObject, so any apple flag set during initialisation is cleared
        // here.
        for(int i= 0;i < 3;i++)
        {
            leftGroup[i].GetComponent<Boss1_5MouseScript>().isApple=false;
            rightGroup[i].GetComponent<Boss1_5MouseScript>().isApple=false;
        }
        // The integer Range excludes its upper bound, giving 0, 1 or 2.
        int RandomApple1 = Random.Range (0, 3);
        leftGroup[RandomApple1].GetComponent<Boss1_5MouseScript>().isApple=true;
        int RandomApple2 = Random.Range (0, 3);
        rightGroup[RandomApple2].GetComponent<Boss1_5MouseScript>().isApple=true;
        // Calling ReadyPosition again within 2 s schedules a second MoveToPosition.
        Invoke("MoveToPosition",2f);
    }
    void MoveToPosition()
    {
        // Left targets step outward by 3 (102, 99, 96) and right targets mirror them (114, 117,
        // 120). Each second argument is drawn from 0.5 to 1.5.
        leftGroup[0].GetComponent<Boss1_5MouseScript>().GoMovePositon(102,Random.Range (0.5f, 1.5f));
        leftGroup[1].GetComponent<Boss1_5MouseScript>().GoMovePositon(99,Random.Range (0.5f, 1.5f));
        leftGroup[2].GetComponent<Boss1_5MouseScript>().GoMovePositon(96,Random.Range (0.5f, 1.5f));
        rightGroup[0].GetComponent<Boss1_5MouseScript>().GoMovePositon(114,Random.Range (0.5f, 1.5f));
        rightGroup[1].GetComponent<Boss1_5MouseScript>().GoMovePositon(117,Random.Range (0.5f, 1.5f));
        rightGroup[2].GetComponent<Boss1_5MouseScript>().GoMovePositon(120,Random.Range (0.5f, 1.5f));
    }
}
