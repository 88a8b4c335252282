/*
 * Drives a cloud trap: while the public isDrop flag is set it falls and plays its attack
 * animation, and on touching the object named Cloud320Check it reverses upward, shakes the camera
 * and spawns copies of flyObj around itself. One second later CancelShake stops the shake and arms
 * the spike and other traps; after two seconds CancelFly removes the cloud.
 */
using UnityEngine;

public class Cloud1_320Script : MonoBehaviour
{
    public bool isDrop;
    private Rigidbody2D rigidbody2D;
    Animator animator;
    bool isFly = false;
    bool isShake = false;
    [SerializeField] GameObject flyObj;
    float flyCloudTime;
    [SerializeField] CameraFollow cameraFollow;
    [SerializeField] GameObject spike;
    [SerializeField] TrapScript trap3_19;
    [SerializeField] GameObject trap3_21;
    [SerializeField] GameObject cloudGround;

    [SerializeField] GameObject cloudSound;

    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (isDrop)
        {
            rigidbody2D.gravityScale = 3;
            animator.Play("Cloud2Attack");

        }

        if (isFly)
        {
            // The timer drains at 3 per second from a reset of 0.1, so spawns come about every
            // 0.033 s; it starts at 0, so the first spawn happens on the first flying frame.
            flyCloudTime -= 3 * Time.deltaTime;
            if (flyCloudTime < 0)
            {
                Instantiate(flyObj, new Vector3(transform.position.x + Random.Range(-0.5f, 0.5f), transform.position.y + Random.Range(-0.5f, 0.5f), transform.position.z), Quaternion.identity);
                flyCloudTime = 0.1f;
            }
        }

        if (isShake)
        {
            cameraFollow.isShake = true;
        }

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Cloud320Check")
        {
            // Clearing isDrop stops Update from restoring gravity 3 and replaying the attack
            // animation.
            isDrop = false;
            rigidbody2D.velocity = new Vector2(0, 10);
            rigidbody2D.gravityScale = -3;
            animator.Play("CloudFly");
            cloudSound.SetActive(true);
            isShake = true;
            isFly = true;
            Invoke("CancelShake", 1);
            Invoke("CancelFly", 2);
        }
    }

    void CancelShake()
    {
        isShake = false;
        cameraFollow.isShake = false;

        spike.GetComponent<Rigidbody2D>().simulated = true;
        spike.GetComponent<Rigidbody2D>().gravityScale = 3;
        trap3_19.targetAim[0] = false;
        trap3_21.SetActive(true);
        cloudGround.SetActive(true);
    }
    void CancelFly()
    {
        Destroy(gameObject);
    }
}
