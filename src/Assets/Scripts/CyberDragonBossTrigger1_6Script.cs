/*
 * Runs the scripted opening of a boss fight as a one-way state machine on actionNumber, which each
 * frame advances from the player's x position and the dragon's rising local y. Crossing x 256
 * moves the gate to y 1.5; crossing x 266 freezes the player, starts a shake sound and queues
 * timed Invoke steps that lift the dragon and, after six seconds, give control back and start the
 * boss. As the dragon passes three heights, pairs of ground objects are swapped. Level music
 * volume follows bgmObj's local x, so tweening that object fades the music.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;
using UnityEngine;
public class CyberDragonBossTrigger1_6Script : MonoBehaviour
{
    [SerializeField] private Nell_Script nell_Script;
    [SerializeField] private CameraShakeCheck cameraShakeCheck;
    [SerializeField] private GameObject cyberDragonAnim;
    [SerializeField] private GameObject[] cubeGround;
    [SerializeField] private AudioSource shakeSound;
    [SerializeField] private AudioSource[] explosionSound;
    [SerializeField] private AudioSource bossBGM;
    [SerializeField] private GameObject bgmObj;
    [SerializeField] private BGMVolumeCtrlScript bGMVolumeCtrlScript;
    [SerializeField] private GameObject gate;
    /// <summary>
    /// Stage counter; the first check only fires at -1, so the scene must set that as its starting
    /// value.
    /// </summary>
    [SerializeField] private int actionNumber;
    [SerializeField] private CyberDragon1_6Script cyberDragon1_6Script;
    [SerializeField] private GameObject button;
    [SerializeField] private GameObject[] thunderredGroup;
    [SerializeField] private GameObject settingPanle;


    // Start is called before the first frame update
    void Start()
    {
        try
        {
            // If no object named BGM exists, the exception is swallowed and the reference stays as
            // serialized.
            bGMVolumeCtrlScript = GameObject.Find("BGM").GetComponent<BGMVolumeCtrlScript>();
        }
        catch
        {

        }
    }

    // Update is called once per frame
    void Update()
    {
        try
        {
            // Volume is copied from the x position every frame, so DOLocalMoveX on bgmObj acts as
            // a volume fade, e.g. moving from 1 to 0 over 2 seconds fades the music out.
            bGMVolumeCtrlScript.adjustVolume = bgmObj.transform.localPosition.x;
        }
        catch { }



        //1.进入大门
        if (nell_Script.transform.position.x > 256 && actionNumber == -1)
        {
            gate.transform.DOMoveY(1.5f, 1f);
            actionNumber = 0;
        }

        //抖
        if (nell_Script.transform.position.x > 266 && actionNumber == 0)
        {
            // Right and left button flags are also cleared, so a button held at the trigger does
            // not keep the player moving.
            nell_Script.isCanCtrlJumpSys = false;
            nell_Script.isCanCtrlMoveSys = false;
            nell_Script.isRightButtonPush = false;
            nell_Script.isLeftButtonPush = false;
            actionNumber = 1;
            shakeSound.Play();

            // The fade only runs when the stored SoundSilence value is 1, targeting 40% of the
            // stored effect volume.
            if (PlayerPrefs.GetInt("SoundSilence") == 1)
            {
                shakeSound.DOFade(PlayerPrefs.GetFloat("SoundEffect") * 0.4f, 2f);
            }


            // Delays count from this frame: shake at 0.5 s, dragon rise at 3 s and settle at 3.5
            // s, fight start at 6 s.
            Invoke(nameof(Action1), 0.5f);


            Invoke(nameof(Action2), 3f);

            Invoke(nameof(Action3), 3.5f);
            Invoke(nameof(Action5), 6f);

            bgmObj.transform.DOLocalMoveX(0, 2f);
            settingPanle.active = false;
        }



        //y轴上移20米，开始toGround（第一次）
        if (actionNumber == 1 && cyberDragonAnim.transform.localPosition.y > -13.96f)
        {
            // Ends the continuous shake that Action1 set to 99 before the impact shake below.
            cameraShakeCheck.shakeTime = 0;

            actionNumber = 2;
            var preset = ProCamera2DShake.Instance.ShakePresets[Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)];
            ProCamera2DShake.Instance.Shake(preset);
            Invoke(nameof(Action4), 0.5f);
            // These checks run in sequence within one Update, so a dragon that jumps past several
            // heights in one frame advances several stages at once.
            cubeGround[0].active = false;
            cubeGround[1].active = true;

            shakeSound.DOFade(0, 4);

            explosionSound[0].Play();
            explosionSound[2].Play();
            Invoke(nameof(ExplosionSound2Play), 0.46f);
        }

        //y轴上移25米，開始toGround（第二次）
        if (actionNumber == 2 && cyberDragonAnim.transform.localPosition.y > -8.72f)
        {
            actionNumber = 3;

            cubeGround[2].active = false;
            cubeGround[3].active = true;
        }

        //y轴上移30米，開始toGround（第三次，地板碎了）
        if (actionNumber == 3 && cyberDragonAnim.transform.localPosition.y > -3.72f)
        {
            actionNumber = 4;

            cubeGround[4].active = false;
            cubeGround[5].active = true;

        }



        //9.玩家死亡（boss未死），退出bgm
        if (actionNumber == 4 && !nell_Script.isLife && cyberDragon1_6Script.hp > 0)
        {
            // This condition stays true on every later frame after the player dies, so these lines
            // repeat until the stage changes.
            PlayerPrefs.SetInt("BGM_Loop", 0);
            try
            {
                Destroy(bGMVolumeCtrlScript.gameObject);
            }
            catch
            {
                print("这是在测试阶段出现的问题，请忽略（当前未存在关卡背景音乐）");
            }
        }

    }


    private void ExplosionSound2Play()
    {
        explosionSound[1].Play();
    }
    private void Action1()
    {
        cameraShakeCheck.shakeTime = 99;
    }

    private void Action2()
    {
        cyberDragonAnim.transform.DOLocalMoveY(2, 0.5f);
    }

    private void Action3()
    {
        cyberDragonAnim.transform.DOLocalMoveY(0, 1f);
    }

    private void Action4()
    {
        var preset = ProCamera2DShake.Instance.ShakePresets[1];
        ProCamera2DShake.Instance.Shake(preset);
    }

    private void Action5()
    {
        nell_Script.isCanCtrlJumpSys = true;
        nell_Script.isCanCtrlMoveSys = true;

        button.active = false;

        bossBGM.Play();
        // Setting the dragon's own counter to 1 is what starts its behaviour.
        cyberDragon1_6Script.actionNumber = 1;

        thunderredGroup[0].GetComponent<EnegyCatcherScript>().ThunderredOn();
        thunderredGroup[1].GetComponent<EnegyCatcherScript>().ThunderredOn();
        thunderredGroup[2].GetComponent<EnegyCatcherScript>().ThunderredOn();

        settingPanle.active = true;
    }



    public void StopBossBGM()
    {
        bossBGM.Stop();

        // Boss music stops at once; the level music restarts three seconds later.
        Invoke(nameof(RecoverBGM), 3f);
    }

    public void RecoverBGM()
    {
        bGMVolumeCtrlScript.GetComponent<AudioSource>().Stop();
        // A zero duration snaps x to 1, which Update turns into full level-music volume.
        bgmObj.transform.DOLocalMoveX(1f, 0);
        bGMVolumeCtrlScript.GetComponent<AudioSource>().Play();
    }
}
