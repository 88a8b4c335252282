/*
 * Makes a street light flicker. Update counts a cooldown down, and when it runs out it schedules
 * FlashLight after a random delay. FlashLight queues six alternating hide and show steps, 0.05 s
 * apart. Lit and dark looks are swapped by scaling the two groups to zero instead of deactivating
 * them.
 */
using UnityEngine;

public class StreetLightAnimScript : MonoBehaviour
{
    [SerializeField]
    private GameObject LightGroup;

    [SerializeField]
    private GameObject DrakGroup;

    [SerializeField]
    private float flashCDTime;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        flashCDTime -= 1 * Time.deltaTime;


        if(flashCDTime < 0)
        {
            // With int arguments this overload returns a whole number of seconds from 0 to 7.
            float randFlash = Random.Range(0, 8);

            Invoke("FlashLight", randFlash);

            // Adding keeps any overshoot below zero, so the next check waits 2 s past this flash's
            // delay. For example, a delay of 5 gives about 7 s.
            flashCDTime += 2 + randFlash;
        }

        
    }

    private void FlashLight()
    {
        Invoke("LightHide", 0);
        Invoke("LightShow", 0.05f);
        Invoke("LightHide", 0.1f);
        Invoke("LightShow", 0.15f);
        Invoke("LightHide", 0.2f);
        Invoke("LightShow", 0.25f);
    }

    private void LightShow()
    {
        LightGroup.transform.localScale = new Vector3(1, 1, 1);

        DrakGroup.transform.localScale = new Vector3(0, 0, 0);
    }

    private void LightHide()
    {
        LightGroup.transform.localScale = new Vector3(0, 0, 0);


        DrakGroup.transform.localScale = new Vector3(1, 1, 1);

    }
}
