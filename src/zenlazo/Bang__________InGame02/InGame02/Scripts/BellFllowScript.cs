using UnityEngine;

public class BellFllowScript : MonoBehaviour
{
    [SerializeField]
    private GameObject target;
    [SerializeField]
    private AudioSource audio;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = target.transform.position;
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "bell")
        {
            audio.Play();
        }
    }
}
