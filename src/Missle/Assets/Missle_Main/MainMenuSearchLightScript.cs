using UnityEngine;
using DG.Tweening;

public class MainMenuSearchLightScript : MonoBehaviour
{
    [SerializeField]
    private float point1;
    [SerializeField]
    private float point2;
    [SerializeField]
    private float speed;
    // Start is called before the first frame update
    void Start()
    {
        MovePoint1();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// 動畫開始播放
    /// </summary>
    private void MovePoint1()
    {
        // Each swing takes speed seconds and the next starts after speed + 0.5, so the light holds
        // 0.5 s at each end. For example, speed 2 gives a 2.5 s period per swing.
        transform.DOLocalRotate(new Vector3(0, 0, point1), speed).SetEase(Ease.InOutQuad);
        Invoke("MovePoint2", speed + 0.5f);
    }

    /// <summary>
    /// 動畫開始播放
    /// </summary>
    private void MovePoint2()
    {
        transform.DOLocalRotate(new Vector3(0, 0, point2), speed).SetEase(Ease.InOutQuad);
        Invoke("MovePoint1", speed + 0.5f);
    }
}
