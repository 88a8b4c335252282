/*
 * A countdown in Update toggles the renderer each time flashTime runs out. SpriteRendererRecover
 * restarts that countdown from a visible, opaque state.
 */
using UnityEngine;

// 激光前的警告标志：一直明暗闪烁；每次放到位置上时 SpriteRendererRecover() 让它重新完整亮起再闪。
public class WarnningSignFlash : MonoBehaviour
{
    [SerializeField] private float flashTime = 0.1f;
    private SpriteRenderer spriteRenderer;
    /// <summary>
    /// This starts at 0, so the very first Update toggles the sprite off.
    /// </summary>
    private float flashCDTime;

    void Awake()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        flashCDTime -= 1f * Time.deltaTime;
        if (flashCDTime < 0)
        {
            flashCDTime = flashTime;
            // Each state lasts flashTime, so with 0.1 s a full off-and-on cycle takes 0.2 s.
            spriteRenderer.enabled = !spriteRenderer.enabled;
        }
    }

    public void SpriteRendererRecover()
    {
        spriteRenderer.enabled = true;
        // Restores full alpha while keeping the colour's RGB values.
        spriteRenderer.color = new Color(spriteRenderer.color.r, spriteRenderer.color.g, spriteRenderer.color.b, 1);
        flashCDTime = flashTime;
    }
}
