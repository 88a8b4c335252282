using DG.Tweening;
using UnityEngine;

// 激光前的警告标志：每次放到位置上时恢复显示，再闪着淡去。
public class WarnningSignFlash : MonoBehaviour
{
    [SerializeField] private float flashTime = 1f;

    public void SpriteRendererRecover()
    {
        SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
        spriteRenderer.enabled = true;
        spriteRenderer.DOFade(1, 0);
        spriteRenderer.DOFade(0, flashTime).SetDelay(0.01f);
    }
}
