/*
 * Fades a group of UI images and two texts to 0.3 alpha when Nell's screen position falls inside a
 * fixed pixel rectangle or isTrueHide is set, and restores them to full opacity otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIAlphaNellHeadCheck : MonoBehaviour
{
    
    [SerializeField] private Camera camera;

    [SerializeField]private GameObject nell;

    [SerializeField]
    private Image[] image;

    [SerializeField]
    private Text[] text;

    [SerializeField]
    private bool isHide;

    /// <summary>
    /// Set by other code to force the fade no matter where Nell is on screen.
    /// </summary>
    public bool isTrueHide;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // The rectangle spans x 0 to 555 and y 400 to 585 pixels, measured from the bottom-left
        // corner. For example, a screen point (300, 500) fades the UI and (300, 600) does not.
        if (camera.WorldToScreenPoint(nell.transform.position).y > 400 && camera.WorldToScreenPoint(nell.transform.position).y < 585 && camera.WorldToScreenPoint(nell.transform.position).x > 0 && camera.WorldToScreenPoint(nell.transform.position).x < 555)
        {
            isHide = true;
        }
        else
        {
            isHide = false;
        }

        if (isHide  || isTrueHide)
        {

            for (int i = 0; i < image.Length; i++)
            {
                image[i].color = new Color(1, 1, 1, 0.3f);
            }

            // The texts array must hold at least two entries, and only the first two are faded or
            // restored.
            text[0].color = new Color(1, 1, 1, 0.3f);
            text[1].color = new Color(1, 1, 1, 0.3f);
        }
        else if(!isHide && !isTrueHide)
        {

            for (int i = 0; i < image.Length; i++)
            {
                image[i].color = new Color(1, 1, 1, 1);
            }

            text[0].color = new Color(1, 1, 1, 1);
            text[1].color = new Color(1, 1, 1, 1);
        }


    }
}
