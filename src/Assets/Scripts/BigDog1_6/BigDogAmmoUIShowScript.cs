/*
 * Drives an ammo display's shader colour from the local x of three helper objects, so tweening
 * those objects animates the colour. Each call to ChangedAmmoUI moves hue by -18 and saturation by
 * +0.2; ten shots add up to -180 and +2.0.
 */
using UnityEngine;
using DG.Tweening;

public class BigDogAmmoUIShowScript : MonoBehaviour
{
    [SerializeField]
    private Material myMaterial;
    [SerializeField]
    private GameObject hue;
    [SerializeField]
    private GameObject saturation;
    [SerializeField]
    private GameObject value;
    void Start()
    {
        // After 1 s the bar widens to full X scale and value slides to x 1.
        transform.DOScaleX(1, 0.1f).SetDelay(1.0f);
        value.transform.DOLocalMoveX(1, 0.1f).SetDelay(1.0f);
    }


    void Update()
    {
        myMaterial.SetFloat("_Hue", hue.transform.localPosition.x);
        myMaterial.SetFloat("_Saturation", saturation.transform.localPosition.x);
        myMaterial.SetFloat("_Value", value.transform.localPosition.x);

        // Bobs between y 1.4 and 1.6 over 1.4 s each way. A new move starts only when y sits
        // exactly at one end, so neither test matches mid-tween.
        if (transform.localPosition.y == 1.4f)
        {
            transform.DOLocalMoveY(1.6f, 1.4f);
        }

        if (transform.localPosition.y == 1.6f)
        {
            transform.DOLocalMoveY(1.4f, 1.4f);
        }
    }

    public void ChangedAmmoUI()
    {
        hue.transform.DOLocalMoveX(hue.transform.localPosition.x-18, 0.1f);
        saturation.transform.DOLocalMoveX(saturation.transform.localPosition.x + 0.2f, 0.1f);
    }
}
