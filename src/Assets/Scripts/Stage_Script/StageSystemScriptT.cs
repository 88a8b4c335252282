/*
 * Ends a stage when the player object enters this trigger. Control is taken away, and each frame
 * the player is driven right at 6 units/s while the BGM volume fades. Clear text shows at once, a
 * fade starts at 4 s, and at 6 s a flag is saved and scene 12 loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StageSystemScriptT : MonoBehaviour
{
    [SerializeField]
    private Nell_Script nell;

    public StageClearTextScript[] stageClearText;

    private bool isClear;

    [SerializeField]
    private FadeInOutScript fade;

    private bool isSoundLower;

    [SerializeField]
    private BGMVolumeCtrlScript audioBGM;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isClear)
        {
            // Set every frame so the player's own logic keeps treating right as held.
            nell.isRightButtonPush = true;

            nell.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(6, nell.gameObject.GetComponent<Rigidbody2D>().velocity.y);
        }

        if (isSoundLower)
        {
            // Losing 1.5 × volume × deltaTime each frame is exponential decay: about 22% remains
            // after 1 s and about 5% after 2 s, never quite zero.
            audioBGM.originalVolume -= (audioBGM.originalVolume * Time.deltaTime) * 1.5f;
        }
    }

    private void TextShow()
    {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }

    private void FadeIn1()
    {
        fade.FadeIn1();
    }

    private void ReturnMainMenu()
    {
        PlayerPrefs.SetInt("CitySceneClear", 1);
        SceneManager.LoadScene(12);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            isClear = true;
            nell.isStageClear = true;
            nell.isCanCtrlJumpSys = false;
            nell.isCanCtrlMoveSys = false;

            isSoundLower = true;


            TextShow();

            Invoke("FadeIn1", 4);
            Invoke("ReturnMainMenu", 6);
        }
    }
}
