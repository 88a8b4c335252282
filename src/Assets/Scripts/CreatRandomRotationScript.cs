/*
 * At Start, gives the object one of four z rotations, each with equal chance.
 */
using UnityEngine;

public class CreatRandomRotationScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The integer overload of Random.Range excludes its maximum, so this yields 0 to 3, one
        // value per case.
        switch (Random.Range(0, 4))
        {
            case 0:
                this.transform.eulerAngles = new Vector3(0, 0, 0);
                break;
            case 1:
                this.transform.eulerAngles = new Vector3(0, 0, 90);
                break;
            case 2:
                this.transform.eulerAngles = new Vector3(0, 0, 180);
                break;
            case 3:
                this.transform.eulerAngles = new Vector3(0, 0, 270);
                break;
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
