/*
 * Picks at most one story scene to play when the shop loads. During Awake it reads save flags from
 * PlayerPrefs and activates the first entry of shopScenesScripted whose stage is cleared and whose
 * story is not yet complete. If no pair matches, nothing is activated.
 */
using UnityEngine;

public class ShopScenesCtrlScript : MonoBehaviour
{
    [SerializeField]
    GameObject shopcharacter;
    [SerializeField]
    Com.LuisPedroFonseca.ProCamera2D.ProCamera2D proCamera2D;
    [SerializeField]
    GameObject[] shopScenesScripted;
    private void Awake()
    {
        StoryCheck();
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void StoryCheck() { 
    
    // GetInt returns 0 for a missing key, so a fresh save activates nothing. The else-if order
    // sets the priority. Example: with 1-1 and 1-2 both cleared and neither story done, index 0
    // plays. After that scene saves StoryComplete1-1 as 1, the next load picks index 1.
    if (PlayerPrefs.GetInt("StageClear1-1") == 1 && PlayerPrefs.GetInt("StoryComplete1-1") == 0)
        {
            shopScenesScripted[0].gameObject.active = true;
        }
        else if (PlayerPrefs.GetInt("StageClear1-2") == 1 && PlayerPrefs.GetInt("StoryComplete1-2") == 0)
        {
            shopScenesScripted[1].gameObject.active = true;
        }
        else if (PlayerPrefs.GetInt("StageClear1-3") == 1 && PlayerPrefs.GetInt("StoryComplete1-3") == 0)
        {
            shopScenesScripted[2].gameObject.active = true;
        }
        else if (PlayerPrefs.GetInt("StageClear1-6") == 1 && PlayerPrefs.GetInt("StoryComplete1-4") == 0)
        {
            shopScenesScripted[3].gameObject.active = true;
        }
    }
    }
