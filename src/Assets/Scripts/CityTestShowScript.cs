/*
 * On Start the Text fades in over showTime and slides to local x targetPositionX over keepTime,
 * then fades out over hideTime once keepTime has passed. If showTime exceeds keepTime, the two
 * fades overlap.
 */
using UnityEngine;
using DG.Tweening;
public class CityTestShowScript : MonoBehaviour
{
    [SerializeField] float showTime;
    [SerializeField] float keepTime;
    [SerializeField] float hideTime;
    [SerializeField] float targetPositionX;
    [SerializeField] bool isSelectColor;
    void Start()
    {
        GetComponent<UnityEngine.UI.Text>().DOFade(1, showTime);
        transform.DOLocalMoveX(targetPositionX, keepTime);
        GetComponent<UnityEngine.UI.Text>().DOFade(0, hideTime).SetDelay(keepTime);
        if (isSelectColor)
        {
            GetComponent<UnityEngine.UI.Text>().DOColor(new UnityEngine.Color(255, 0, 0), 2f);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
