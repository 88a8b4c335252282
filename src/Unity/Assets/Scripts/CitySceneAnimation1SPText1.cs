using UnityEngine;

public class CitySceneAnimation1SPText1 : MonoBehaviour
{
    [SerializeField] private GameObject[] text;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("Show1", 0.15f);
        Invoke("Show2", 0.3f);
        Invoke("Show3", 0.5f);
        Invoke("Show4", 0.575f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void Show1()
    {
        text[0].active = true;
    }
    private void Show2()
    {
        text[1].active = true;
    }
    private void Show3()
    {
        text[2].active = true;
    }
    private void Show4()
    {
        text[3].active = true;
    }
}
