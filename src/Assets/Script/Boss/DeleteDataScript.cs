/*
 * Shows a two-choice prompt for erasing one save slot. SetDataNumber picks the slot and raises
 * newGameGroupScript.escapeLevel to 2. Update then toggles the choice with left or right and
 * redraws it. It closes on the options key or on confirming choice 0, and confirming choice 1
 * deletes that slot's JSON file, blanks its previews and shows a bar. Two seconds later BarDisable
 * reloads the slot's button and closes the prompt, and OnDisable resets the prompt and hands input
 * back to mainIconScript.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class DeleteDataScript : MonoBehaviour
{
    [SerializeField]
    private Text[] text;
    [SerializeField]
    private int selectNumber;
    [SerializeField]
    private AudioSource[] audioSource;
    [SerializeField]
    private bool isUse = true;
    public int tarDataNumber;
    [SerializeField]
    private NewGameGroupScript newGameGroupScript;
    [SerializeField]
    private MainIconScript mainIconScript;
    [SerializeField]
    private GameObject bar;
    [SerializeField]
    private NewGameButtonScript[] newGameButtonScripts;
    [SerializeField]
    private GameObject[] icon;

    [SerializeField]
    private GameObject[] characterPreview;
    [SerializeField]
    private GameObject[] chapterPreview;
    [SerializeField]
    private GameObject emptyChapterPreviewTarget;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The two texts swap colors and the two icons swap visibility to show the current choice.
        // Any other selectNumber leaves them as they are.
        if (selectNumber == 0)
        {
            text[0].color = new Color(0, 0, 0);
            text[1].color = new Color(255, 0, 0);
            icon[1].active = true;
            icon[0].active = false;
        }
        else if (selectNumber == 1)
        {
            text[0].color = new Color(255, 0, 0);
            text[1].color = new Color(0, 0, 0);
            icon[0].active = true;
            icon[1].active = false;
        }

        // With only two choices, left and right both just flip between them.
        if(Input.GetKeyDown(InputControllerScript.LeftKeyCode) || Input.GetKeyDown(InputControllerScript.RightKeyCode))
        {
            if (selectNumber == 0)
            {
                selectNumber = 1;
            }
            else if (selectNumber == 1)
            {
                selectNumber = 0;
            }
            audioSource[0].Play();
        }

        if(Input.GetKeyDown(InputControllerScript.OptionsKeyCode))
        {
            audioSource[2].Play();
            // Deactivating runs OnDisable, which resets the choice and the escape level.
            this.gameObject.active = false;
        }

        if (isUse == true)
        {
            if (Input.GetKeyDown(InputControllerScript.ActionKeyCode) || Input.GetKeyDown(KeyCode.Return))
            {
                if (selectNumber == 0)
                {
                    audioSource[2].Play();
                    this.gameObject.active = false;
                }

                if(selectNumber == 1)
                {
                    if(tarDataNumber == 0)
                    {
                        // Slots 0, 1 and 2 map to DataX, DataY and DataZ in the persistent data
                        // folder. File.Delete does not throw for a missing file, and any other
                        // failure is ignored, so the previews are still cleared.
                        string path = Application.persistentDataPath + "/DataX.json";
                        try
                        {
                            File.Delete(path);
                        }
                        catch
                        {

                        }
                        characterPreview[0].active = false;
                        chapterPreview[0].GetComponent<Image>().sprite = emptyChapterPreviewTarget.GetComponent<Image>().sprite;
                    }

                    if (tarDataNumber == 1)
                    {
                        string path = Application.persistentDataPath + "/DataY.json";
                        try
                        {
                            File.Delete(path);
                        }
                        catch
                        {

                        }
                        characterPreview[1].active = false;
                        chapterPreview[1].GetComponent<Image>().sprite = emptyChapterPreviewTarget.GetComponent<Image>().sprite;
                    }

                    if (tarDataNumber == 2)
                    {
                        string path = Application.persistentDataPath + "/DataZ.json";
                        try
                        {
                            File.Delete(path);
                        }
                        catch
                        {

                        }
                        characterPreview[2].active = false;
                        chapterPreview[2].GetComponent<Image>().sprite = emptyChapterPreviewTarget.GetComponent<Image>().sprite;
                    }

                    isUse = true;
                    bar.active = true;
                    audioSource[1].Play();
                    // The bar stays up for two seconds before BarDisable finishes the deletion.
                    Invoke("BarDisable", 2f);
                }
            }
        }
    }

    void BarDisable()
    {
        // LoadData takes a number one higher than the slot index, so slot 0 reloads as 1. The
        // button is then set not in use and the prompt closes.
        newGameButtonScripts[tarDataNumber].LoadData(tarDataNumber + 1);
        newGameButtonScripts[tarDataNumber].isUse = false;
        bar.active = false;
        this.gameObject.active = false;
    }

    private void OnDisable()
    {
        selectNumber = 0;

        // Only a level of 2, as set by SetDataNumber, is lowered back to 1 and returns input to
        // mainIconScript.
        if(newGameGroupScript.escapeLevel == 2)
        {
            newGameGroupScript.escapeLevel = 1;
            mainIconScript.isUse = true;
        }

        isUse = true;
    }

    public void SetDataNumber(int number)
    {
        tarDataNumber = number;
        newGameGroupScript.escapeLevel = 2;
    }
}
