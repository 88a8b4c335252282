/*
 * Animates a title image. It slides to local x 47 and fades in over 0.3 s, and after 6 s it slides
 * 20 units further right and fades out. Its parent is deactivated 1.5 s after that.
 */
using UnityEngine;
using DG.Tweening;
public class CityTitleShowScript : MonoBehaviour
{
    bool isMove = true;
    void Start()
    {
        transform.DOLocalMoveX(47, 0.3f);
        transform.GetComponent<UnityEngine.UI.Image>().DOFade(1, 0.3f);
        Invoke("TileHide", 6);
    }
    void TileMove()
    {
        if (isMove == true)
        {
            transform.localPosition = new Vector3(transform.localPosition.x + 1, transform.localPosition.y, transform.localPosition.z);
            Invoke("TileMove", 0.33f);
        }
    }
    void TileHide()
    {
        // Stops any running TileMove chain, since TileMove re-invokes itself only while isMove is
        // true.
        isMove = false;
        transform.DOLocalMoveX(transform.localPosition.x + 20, 0.3f);
        transform.GetComponent<UnityEngine.UI.Image>().DOFade(0, 0.3f);
        Invoke("HideScript", 1.5f);
    }
    void HideScript()
    {
        transform.parent.gameObject.active = false;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
