using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StrikePauseModeScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetStrike(float stopTime)
    {
        StartCoroutine(Pause(stopTime));
    }

    IEnumerator Pause(float stopTime)
    {
        float pauseTime = stopTime / 60f;


        Time.timeScale = 0;
        yield return new WaitForSecondsRealtime(pauseTime);
        Time.timeScale = 1;
    }
}
