using UnityEngine;
using DG.Tweening;

public class BgmFadeInScript : MonoBehaviour
{
    [SerializeField]
    private float time;
    [SerializeField]
    private BGMVolumeCtrlScript bGMVolumeCtrlScript;
    [SerializeField]
    private AudioSource audioSource;
    // Start is called before the first frame update
    [SerializeField]
    private GameObject targetObject;
    void Start()
    {
        targetObject.transform.DOLocalMoveX(1, time);
        Destroy(this.gameObject, time);
        audioSource.Play();
    }

    // Update is called once per frame
    void Update()
    {
        bGMVolumeCtrlScript.adjustVolume = targetObject.transform.localPosition.x;
    }
}
