using UnityEngine;

public class CitySceneAnimation1SPText2 : MonoBehaviour
{
    [SerializeField] private float cdTime;
    private int count;
    [SerializeField] private GameObject[] text;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        cdTime -= 1 * Time.deltaTime;
        if (cdTime < 0)
        {
            cdTime = 0.1f;
            text[count].active = true;
            count++;
            if (count == text.Length)
            {
                this.enabled = false;
            }
        }
    }
}
