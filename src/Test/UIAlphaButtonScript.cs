/*
 * Sets the button image to half alpha when Nell's screen position is above 156.5 pixels and to the
 * right of 785 pixels, and fully opaque everywhere else.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIAlphaButtonScript : MonoBehaviour
{
    [SerializeField]
    private Camera camera;

    [SerializeField]
    private GameObject nell;

    [SerializeField]
    private Image buttonImage;

    [SerializeField]
    private bool isHide;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        print(camera.WorldToScreenPoint(nell.transform.position).x);

        // WorldToScreenPoint gives pixel coordinates measured from the bottom-left corner, so
        // these thresholds pick out the upper-right area of the screen.
        if (camera.WorldToScreenPoint(nell.transform.position).y > 156.5f && camera.WorldToScreenPoint(nell.transform.position).x > 785)
        {
            buttonImage.color = new Color(1, 1, 1, 0.5f);
        }
        else 
        {
            buttonImage.color = new Color(1, 1, 1, 1);
        }

    }
}
