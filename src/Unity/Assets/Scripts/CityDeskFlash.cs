using UnityEngine;
using DG.Tweening;

public class CityDeskFlash : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    // Start is called before the first frame update
    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        Hide();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Hide()
    {
        spriteRenderer.DOFade(0, 1);
        Invoke("Show", 1.5f);
    }
    void Show()
    {
        spriteRenderer.DOFade(1, 1);
        Invoke("Hide", 1.5f);
    }




}
