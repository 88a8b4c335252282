/*
 * Shared base for the shop story scenes. It holds the scene objects each scripted sequence
 * toggles: shop character, BGM, dialogue group, exit area, scripted cast, platform collider and
 * player. It also holds the fade overlay animator, which FadeOutCheck hides once its FadeInOut
 * state has played through.
 */
using UnityEngine;
using DG.Tweening;
public class ShopScenesScriptCtrl : MonoBehaviour
{
    [SerializeField]
    public GameObject shopCharacter;
    [SerializeField]
    public AudioSource bgmSound;
    [SerializeField]
    public Animator animatorFadeOut;
    public AnimatorStateInfo animatorStateInfo;
    [SerializeField]
    public TalkBoxGroupScript talkBoxGroup;
    [SerializeField]
    public GameObject exitArea;
    [SerializeField]
    public GameObject[] characterGroup;
    [SerializeField]
    public GameObject platformCollider;
    [SerializeField]
    public GameObject nellPlayer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void FadeOutCheck() {
        animatorStateInfo = animatorFadeOut.GetCurrentAnimatorStateInfo(0);
        // normalizedTime above 1 means layer 0 has run past one full length of the state. For
        // example, 1.02 while FadeInOut is current hides the overlay. While FadeIn or any other
        // state is current, nothing changes.
        if (animatorStateInfo.normalizedTime > 1.0f && animatorStateInfo.IsName("FadeInOut")) { 
            animatorFadeOut.gameObject.active = false;
        }
    }

}
