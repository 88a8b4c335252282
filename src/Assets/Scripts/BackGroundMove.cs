using UnityEngine;

public class BackGroundMove : MonoBehaviour
{
    Material material;
    // Start is called before the first frame update
    void Start()
    {
        material=transform.gameObject.GetComponent<SpriteRenderer>().material;
    }

    // Update is called once per frame
    void Update()
    {
       

        material.SetTextureOffset ("_MainTex",new Vector3(0,-Time.time));
    }
}
