/*
 * Brings in an emitter that rises to y 5.64 while growing to full scale over 0.25 seconds,
 * switches to sorting order 10 halfway through, and from 0.28 seconds on fires every 0.125 seconds
 * without end.
 */
using UnityEngine;
using DG.Tweening;

public class DeadStarXScript : MonoBehaviour
{
    [SerializeField]
    private GameObject[] ammoGroup;
    [SerializeField]
    private int tag;
    [SerializeField]
    private Animator animator;
    [SerializeField]
    private AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        this.transform.DOMoveY(5.64f, 0.25f);
        this.transform.DOScale(new Vector3(1, 1, 1), 0.25f);
        Invoke("SetLayer", 0.125f);
        Invoke("Shoot", 0.28f);
        animator.speed = 2;
    }

    void SetLayer()
    {
        this.GetComponent<SpriteRenderer>().sortingOrder = 10;
    }

    void Shoot()
    {
        animator.Play("Shoot", 0, 0);
        audioSource.Play();
        var xOBJ = Instantiate(ammoGroup[tag], this.transform.position, Quaternion.identity);
        // Random.Range with ints excludes the upper bound, so the tilt is -15 to 14 degrees.
        xOBJ.transform.localEulerAngles = new Vector3(0, 0, Random.Range(-15, 15));
        xOBJ.active = true;

        // tag cycles 0, 1, 2, 3, 0, so ammoGroup needs at least four entries.
        if (tag < 3)
        {
            tag += 1;
        }
        else
        {
            tag = 0;
        }
        Invoke("Shoot", 0.125f);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
