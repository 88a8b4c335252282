using UnityEngine;

public class DropItemScript : MonoBehaviour
{
    [SerializeField]
    private IsLifeCheck lifeCheck;
    [SerializeField]
    private bool isDrop;
    [SerializeField]
    private GameObject[] item;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(isDrop == false && lifeCheck.isLife == false)
        {
            isDrop = true;
            Instantiate(item[Random.Range(0, item.Length)], this.transform.position, Quaternion.identity);
            Destroy(this.gameObject, 1f);
        }
    }
}
