using UnityEngine;

public class Achievement1_22Check : MonoBehaviour
{
    [SerializeField] IsLifeCheck isLifeCheck;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(isLifeCheck.isLife==false)
        {
            Destroy(gameObject, 0.5f);
        }
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {

        if (collision.name == "DropArea")
        {
            if (PlayerPrefs.GetInt("AchievementGet1-22") == 0)
            {
                GameObject.Find("Achievement1_22").GetComponent<Achievement1_22>().isShow = true;

            }
        }

    }
}
