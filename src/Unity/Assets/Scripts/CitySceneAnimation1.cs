/*
 * Runs a timed cutscene as a chain of steps: each private step schedules the next with Invoke. The
 * public steps have no caller in this class and resume the chain when called from outside.
 * Starting 2 s after Start, it types a caption, starts music and opens dialogue keys, pans the
 * camera object, and plays a push and hurt with a camera shake. It then marches one character
 * right in ten tweens, fades screen and music, and loads scene 13. The PlayerPrefs Language value
 * picks the caption string and which special-text object is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public class CitySceneAnimation1 : MonoBehaviour
{
    [SerializeField] private Text text;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    [SerializeField] private GameObject backGround;
    [SerializeField] private GameObject cameraObject;
    [SerializeField] private AudioSource bgm;
    [SerializeField] private AudioSource bgm2;
    [SerializeField] private Animator anneAnimator;
    [SerializeField] private Animator kusakaAnimator;
    [SerializeField] private GameObject anneSign;
    [SerializeField] private GameObject[] spText1;
    [SerializeField] private GameObject[] spText2;
    [SerializeField] private AudioSource explosionSound;
    [SerializeField] private GameObject glassPower;
    [SerializeField] private AudioSource[] glassSound;
    [SerializeField] private FadeInOutScript fadeInOutScript;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("Action1", 2f);
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.D))
        {
           
        }
    }

    /// <summary>
    /// Plays a state only for the five listed names; any other string does nothing.
    /// </summary>
    public void AnneAnimator(string actionName)
    {
        if(actionName == "Idle")
        {
            anneAnimator.Play("Idle");
        }
        if(actionName == "Idle2")
        {
            anneAnimator.Play("Idle2");
        }
        if (actionName == "Idle5")
        {
            anneAnimator.Play("Idle5");
        }
        if(actionName == "Surprised")
        {
            anneAnimator.Play("Surprised");
        }
        if(actionName == "Hurt")
        {
            anneAnimator.Play("Hurt");
        }
    }

    /// <summary>
    /// Plays a state only for the seven listed names; any other string does nothing.
    /// </summary>
    public void KusakaAnimator(string actionName)
    {
        if (actionName == "Idle")
        {
            kusakaAnimator.Play("Idle");
        }
        if (actionName == "HeadUp")
        {
            kusakaAnimator.Play("HeadUp");
        }
        if (actionName == "HeadDown")
        {
            kusakaAnimator.Play("HeadDown");
        }
        if (actionName == "Smoking")
        {
            kusakaAnimator.Play("Smoking");
        }
        if (actionName == "Push")
        {
            kusakaAnimator.Play("Push");
        }
        if (actionName == "Push2")
        {
            kusakaAnimator.Play("Push2");
        }
        if (actionName == "Move")
        {
            kusakaAnimator.Play("Move");
        }
    }

    void Action1()
    {
        // Language values 1 and 0 each type their own caption over 1 s. Any other value leaves the
        // text unchanged.
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.DOText("几分钟前……", 1f);
        }
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            text.DOText("A few minutes ago . . .", 1f);
        }
        // Action2 runs 4 s after typing starts, so the caption stays for about 3 s after it
        // finishes.
        Invoke("Action2", 4f);
    }
    void Action2()
    {
        text.DOFade(0, 1f);
        bgm.Play();
        Invoke("Action3", 1f);
    }
    void Action3()
    {
        talkBoxGroup.isShow = true;
        // The chain stops after this dialogue key until Action4 is called.
        talkBoxGroup.ReadButton("City1-1-1");
    }
    public void Action4()
    {
        Invoke("Action5", 1f);
    }
    void Action5()
    {
        backGround.GetComponent<Image>().DOFade(0, 1f);
        // A linear 20 s pan down to local y -6.35 runs alongside the dialogue lines queued 5 s and
        // 10 s later.
        cameraObject.transform.DOLocalMoveY(-6.35f, 20f).SetEase(Ease.Linear);
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("City1-1-3");
        Invoke("Action6", 5f);
    }
    void Action6()
    {
        talkBoxGroup.ReadButton("City1-1-4");
        Invoke("Action7",5f);
    }
    void Action7()
    {
        talkBoxGroup.ReadButton("City1-1-5");
        Invoke("Action8",10f);
    }
    void Action8()
    {
        // 10 s after line City1-1-5, only the read button is shown, so the chain waits for the
        // next outside call.
        talkBoxGroup.readButton.active = true;
    }

    public void Action9()
    {
        KusakaAnimator("HeadUp");
        Invoke("Action10", 2f);
        // The camera rises to y -5 while the character looks up, and Action11 moves it back to
        // -6.35.
        cameraObject.transform.DOLocalMoveY(-5f, 1.5f);
    }
    void Action10()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("City1-1-18");
    }

    public void Action11()
    {
        KusakaAnimator("HeadDown");
        Invoke("Action12", 2f);
        cameraObject.transform.DOLocalMoveY(-6.35f, 1.5f);
    }
    void Action12()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("City1-1-21");
    }
    public void Action13()
    {
        Invoke("Action14", 1f);   
    }
    public void Action14()
    {
        KusakaAnimator("Idle");     
        Invoke("Action15",2f);
    }
    void Action15()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("City1-1-22");
    }
    public void Action16()
    {
        Invoke("Action17", 2f);
    }
    void Action17()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("City1-1-24");
    }
    public void Action18()
    {
        Invoke("Action19",2f);
    }
    void Action19()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("City1-1-25");
    }
    public void Action20()
    {
        Invoke("Action21", 2f);
    }
    public void Action21()
    {
        // The sign is shown for 1 s and then hidden, and the next line opens after another 1 s.
        anneSign.active = true;
        Invoke("Action22",1f);
    }
    void Action22()
    {
        anneSign.active = false;
        Invoke("Action23",1f);
    }
    void Action23()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("City1-1-33");
    }
    public void Action24()
    {
        Invoke("Action25",1f);
    }
    void Action25()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("City1-1-35");
    }

    public void Action26()
    {
        KusakaAnimator("Push");
        Invoke("Action27", 0.5f);
        // Language 0, 1 and 2 each show their own spText1 entry, so spText1 needs three entries.
        // Any other value shows none.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            spText1[0].active = true;
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            spText1[1].active = true;
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            spText1[2].active = true;
        }
    }
    public void Action27()
    {
        // The hit lands 0.075 s into Push2, well before Action28 shows the read button at 1 s.
        Invoke("Action27_5",0.075f);
        KusakaAnimator("Push2");
        Invoke("Action28", 1f);
    }
    public void Action27_5()
    {
        anneAnimator.transform.DOLocalMoveX(5.55f, 0.7f).SetEase(Ease.OutQuint);
        AnneAnimator("Hurt");
        ShakePreset shakePreset;
        // Uses the first shake preset, so the ProCamera2DShake instance must have at least one.
        shakePreset = ProCamera2DShake.Instance.ShakePresets[0];
        ProCamera2DShake.Instance.Shake(shakePreset);
        Invoke("Action27_7", 0.7f);
        explosionSound.Play();
        // The first music stops at the moment of the hit. bgm2 is started later by Action29 or
        // Action34.
        bgm.Stop();
    }
    public void Action27_7()
    {
        AnneAnimator("Idle5");
    }
    void Action28()
    {
        talkBoxGroup.readButton.active = true;
    }
    public void Action28_5()
    {
        spText1[0].transform.parent.gameObject.active = false;
    }
    public void Action29()
    {
        bgm2.Play();
    }
    public void Action30()
    {
        KusakaAnimator("Idle");
        Invoke("Action31", 7f);
    }
    void Action31()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("City1-1-41");
        KusakaAnimator("Move");
        // Ten tweens start 1 s apart by delay, and each moves 0.38 in x over 1 s. For example, the
        // first ends at 1.25 s just as the second starts, and the last reaches x 2.3 at 10.25 s.
        kusakaAnimator.transform.DOLocalMoveX(-1.12f, 1f).SetDelay(0.25f);
        kusakaAnimator.transform.DOLocalMoveX(-0.74f, 1f).SetDelay(1.25f);
        kusakaAnimator.transform.DOLocalMoveX(-0.36f, 1f).SetDelay(2.25f);
        kusakaAnimator.transform.DOLocalMoveX(0.02f, 1f).SetDelay(3.25f);
        kusakaAnimator.transform.DOLocalMoveX(0.4f, 1f).SetDelay(4.25f);
        kusakaAnimator.transform.DOLocalMoveX(0.78f, 1f).SetDelay(5.25f);
        kusakaAnimator.transform.DOLocalMoveX(1.16f, 1f).SetDelay(6.25f);
        kusakaAnimator.transform.DOLocalMoveX(1.54f, 1f).SetDelay(7.25f);
        kusakaAnimator.transform.DOLocalMoveX(1.92f, 1f).SetDelay(8.25f);
        kusakaAnimator.transform.DOLocalMoveX(2.3f, 1f).SetDelay(9.25f);
        // Timings count from this call: the glass sound plays at 6 s, the glass object appears at
        // 8.5 s, and Action33's line opens 8 s after the sound, at 14 s.
        Invoke("Action31_5",6f);
        Invoke("Action32", 8.5f);
    }
    void Action31_5()
    {
        glassSound[0].Play();
        Invoke("Action33", 8f);
    }
    void Action32()
    {
        glassPower.active = true;
    }
    void Action33()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("City1-1-42");
        Invoke("Action34",0.5f);
    }
    void Action34()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            spText2[0].active = true;
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            spText2[1].active = true;
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            spText2[2].active = true;
        }
        // A 10 s linear pan up to y 6.35. The fade-out starts 7 s in, before the pan finishes.
        cameraObject.transform.DOLocalMoveY(6.35f, 10f).SetEase(Ease.Linear);
        bgm2.Play();
        Invoke("Action35", 7f);
    }
    void Action35()
    {
        fadeInOutScript.FadeIn1();
       bgm2.GetComponent<BGMVolumeCtrlScript>().enabled = false;
        bgm2.DOFade(0, 2f);
        // Scene 13 loads 3 s after the fades begin, which is 1 s after the 2 s music fade ends.
        Invoke("Action36", 3f);
    }
    void Action36()
    {
        Application.LoadLevel(13);
    }

}
