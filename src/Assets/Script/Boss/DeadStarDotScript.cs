using UnityEngine;
using DG.Tweening;

public class DeadStarDotScript : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer spriteRenderer;
    [SerializeField]
    private GameObject targetObject;
    // Start is called before the first frame update
    void Start()
    {
        this.transform.DOMove(new Vector3(targetObject.transform.position.x, targetObject.transform.position.y, targetObject.transform.position.z), 0.2f);
        this.transform.DOScale(new Vector3(1, 1, 1), 0.1f);

        this.transform.DOScale(new Vector3(0, 0, 0), 0.1f).SetDelay(0.1f);
        spriteRenderer.DOFade(1, 0.1f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
