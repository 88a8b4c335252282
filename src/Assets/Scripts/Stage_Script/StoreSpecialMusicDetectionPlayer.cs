/*
 * Chooses at scene start whether the attached AudioSource plays. It checks PlayerPrefs story flags
 * in order; the first three matches play nothing, and a cleared 1-6 with story 1-4 unfinished
 * plays the assigned clip. Otherwise the source plays, using audioClips[1] instead on a few days
 * read from the local clock.
 */
using System;
using UnityEngine;

public class StoreSpecialMusicDetectionPlayer : MonoBehaviour
{

    [SerializeField]
    private AudioClip[] audioClips;

    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for missing keys, so a fresh save falls through to the final branch.
        if (PlayerPrefs.GetInt("StageClear1-1") == 1 && PlayerPrefs.GetInt("StoryComplete1-1") == 0)
        {
            
        }
        else if (PlayerPrefs.GetInt("StageClear1-2") == 1 && PlayerPrefs.GetInt("StoryComplete1-2") == 0)
        {

        }
        else if (PlayerPrefs.GetInt("StageClear1-3") == 1 && PlayerPrefs.GetInt("StoryComplete1-3") == 0)
        {

        }
        else if (PlayerPrefs.GetInt("StageClear1-6") == 1 && PlayerPrefs.GetInt("StoryComplete1-4") == 0)
        {
            GetComponent<AudioSource>().Play();
        }
        else
        {
            // The MM and dd formats give zero-padded two-digit text, compared as strings;
            // DateTime.Now is read separately for each comparison.
            if (DateTime.Now.ToString("MM") == "12")
            {
                if (DateTime.Now.ToString("dd") == "23" ||
                    DateTime.Now.ToString("dd") == "24" ||
                    DateTime.Now.ToString("dd") == "25" ||
                    DateTime.Now.ToString("dd") == "26")
                {
                    GetComponent<AudioSource>().clip = audioClips[1];
                }
            }

            GetComponent<AudioSource>().Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
