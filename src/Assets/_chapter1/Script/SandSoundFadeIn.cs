using UnityEngine;

using DG.Tweening;

public class SandSoundFadeIn : MonoBehaviour
{
    [SerializeField]
    BGMVolumeCtrlScript bGMVolumeCtrlScript;

    [SerializeField]
    GameObject target;

    // Start is called before the first frame update
    void Start()
    {
        target.transform.DOLocalMoveX(0.3f, 2f);
    }

    // Update is called once per frame
    void Update()
    {
        bGMVolumeCtrlScript.adjustVolume = target.transform.localPosition.x;
    }

    public void Fade()
    {
        target.transform.DOLocalMoveX(0f, 2f);
    }
}
