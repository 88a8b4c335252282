using UnityEngine;

/// <summary>
/// 小雷射控制
/// </summary>
public class LittleLaserScript : MonoBehaviour
{
    public bool isRight = true;//是否往右
    [SerializeField]
    private GameObject shootSound;
    // Start is called before the first frame update
    void Start()
    {
        // The sound is detached so it stays where it was fired instead of travelling with the
        // laser.
        shootSound.transform.parent = null;
    }

    // Update is called once per frame
    void Update()
    {
        // isRight true moves toward negative x with scale x -1; false moves toward positive x.
        // Either way the speed is 20 units per second.
        if (isRight)//依方向翻面並移動
        {
            this.transform.localScale = new Vector3(-1, 1, 1);
            this.transform.position = new Vector3(this.transform.position.x - 20 * Time.deltaTime, this.transform.position.y, this.transform.position.z);
        }
        else
        {
            this.transform.localScale = new Vector3(1, 1, 1);
            this.transform.position = new Vector3(this.transform.position.x + 20 * Time.deltaTime, this.transform.position.y, this.transform.position.z);
        }
    }
}
