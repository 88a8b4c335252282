/*
 * Once isActive is set from outside, spins attacksighAnim 50 degrees clockwise per frame. On the
 * first active frame only, it turns on deadArea and launches attacksighPanel with a force of (600,
 * 600) under gravity scale 3.
 */
using UnityEngine;

public class SignsAttaclScript : MonoBehaviour
{
    Rigidbody2D rigidbody2D;
    [SerializeField]
    int actionNumber;
    public bool isActive;
    /// <summary>
    /// Guards the launch so the force is added only once.
    /// </summary>
    bool isMove;
    [SerializeField]
    GameObject attacksighAnim;
    [SerializeField]
    GameObject attacksighPanel;
    [SerializeField]
    GameObject deadArea;
    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if(isActive)
        {
            attacksighAnim.transform.Rotate(new Vector3(0f,0f,-50f));
            if (!isMove)
            {
                deadArea.active = true;
                isMove = true;
                attacksighPanel.GetComponent<Rigidbody2D>().AddForce(new Vector2(600f, 600f));
                attacksighPanel.GetComponent<Rigidbody2D>().gravityScale = 3f;
            }
        }
    }
    
}
