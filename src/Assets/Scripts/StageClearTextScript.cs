/*
 * TextShow slides the text to local x 0 in 0.23 s, holds it until 0.28 s, then slides it to
 * targetPosition by 0.43 s. At 0.23 s the sound plays, the particle object turns on and the image
 * flashes to full alpha, then fades to 0 by 0.47 s.
 */
using UnityEngine;
using DG.Tweening;
using DG;

public class StageClearTextScript : MonoBehaviour
{
    [SerializeField]
    bool isStart;
    public iTween.EaseType ITweenType;
    [SerializeField]
    UnityEngine.UI.Image image;
    [SerializeField]
    float targetPosition;
    [SerializeField]
    GameObject particle;
    [SerializeField]
    AudioSource sound;
    public bool isTextShow;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void TextShow()
    {
        transform.DOLocalMoveX(0, 0.23f).SetEase(Ease.InQuad);
        transform.DOLocalMoveX(targetPosition, 0.15f).SetEase(Ease.InQuad).SetDelay(0.28f);
        Invoke("SoundPlay", 0.23f);
        Invoke("Particle_", 0.23f);
        image.material.DOFade(1, 0.01f).SetDelay(0.23f);
        image.material.DOFade(0, 0.23f).SetDelay(0.24f);
    }
    void Particle_()
    {
        particle.active = true;
    }
    void SoundPlay()
    {
        try
        {
            sound.Play();
        }
        catch
        {

        }
    }
}
