/*
 * Fires a one-time event when local x reaches 51.13031 or less: it plays effect, shakes the camera
 * for 2 s and, 2 s later, drops target[0] and plays target[1]'s sound. It destroys itself once the
 * saved int "1-4" equals 3.
 */
using UnityEngine;

public class Mouse1007Add : MonoBehaviour
{
    private bool isActive;//是否已激活
    [SerializeField]
    private CameraShakeCheck cameraShakeCheck;
    [SerializeField]
    private AudioSource effect;
    [SerializeField]
    private GameObject[] target;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.localPosition.x <= 51.13031f && !isActive)//判定小老鼠是否到達指定區域
        {
            effect.Play();
            Invoke("Action3_2", 2);
            isActive = true;
            cameraShakeCheck.shakeTime = 2;
        }
        if(PlayerPrefs.GetInt("1-4") == 3)
        {
            Destroy(this.gameObject);//三次過後則指定物件消失
        }
    }

    private void Action3_2()
    {
        try
        {
            target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            // The second assignment decides: target[0] falls at 12 units/s, and a missing object
            // or component is silently ignored.
            target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, -12);
            target[1].GetComponent<AudioSource>().Play();
        }
        catch
        {

        }
    }
}
