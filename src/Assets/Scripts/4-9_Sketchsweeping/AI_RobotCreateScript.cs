/*
 * Every 4 seconds resets the next of nine robots to its spawn state, stepping countNumber through
 * the array, and GroupJump asks all nine to jump at once.
 */
using UnityEngine;

public class AI_RobotCreateScript : MonoBehaviour
{

    [SerializeField] GameObject[] robot;
    [SerializeField] public int countNumber;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("InitializationRobot", 4f);
    }

    // Update is called once per frame
    void Update()
    {
     
    }

    private void InitializationRobot()
    {
        if (countNumber < 9)
        {
            //①機械初始化
            robot[countNumber].GetComponent<AI_RobotScript>().Initialization();
            countNumber++;
        }
        else if (countNumber >= 9)
        {
            //①機械初始化
            robot[0].GetComponent<AI_RobotScript>().Initialization();
            // robot[0] was reset here, so the next call takes robot[1]: a count of 8 resets
            // robot[8] and becomes 9, the call after that resets robot[0], and the count becomes
            // 1.
            countNumber = 1;
        }

        Invoke("InitializationRobot", 4f);
    }

    public void GroupJump()
    {
        for(int i = 0; i < 9; i++)
        {
            robot[i].GetComponent<AI_RobotScript>().Jump();
        }
        
    }
}
