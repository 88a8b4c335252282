/*
 * Once isActive is set and nell rises above world y 0.6, Law is launched upward, plays its hurt
 * animation and spins 50 degrees each frame.
 */
using UnityEngine;

public class Trap1718Check : MonoBehaviour
{
    public bool isActive;
    [SerializeField]
    GameObject nell;
    [SerializeField]
    GameObject Law;
    [SerializeField]
    GameObject[] coinGroup;
    public bool isAct;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isActive&& nell.transform.position.y>0.6)
        {
            Law.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 30f);
            Law.GetComponent<Animator>().Play("businessmanHurt");
            Law.transform.Rotate(0, 0, 50);
            // isAct makes the coins move to Law and appear only once, while the launch repeats
            // every frame the condition holds.
            if (isAct == false)
            {
                isAct = true;
                for (int i = 0; i < coinGroup.Length; i++)
                {
                    coinGroup[i].transform.position = new Vector3(Law.transform.position.x, Law.transform.position.y, Law.transform.position.z);
                    coinGroup[i].active = true;
                }
            }
        }       
    }
}
