/*
 * Runs the end of the stage. A trigger on this object sees the player and sets isClear, then
 * freezes the player and poses it by delayed Invoke calls. Update then walks the player right to x
 * 345, shows two dialogues and hands the camera to a scripted target that slides left. While the
 * fire button is held, rockets launch from two pools built in Start. Once the target reaches x 0,
 * the clear flag is saved, the clear text and fade play, the music dies away and scene 1 loads.
 */
using UnityEngine;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class StageSystemScript1_4 : MonoBehaviour
{
    public bool isClear; //关卡完成判定
    [SerializeField]
    private BoxCollider2D nellHurtBoxCollider; //玩家受击判定


    public Rigidbody2D playerRigidbody2D; //玩家刚体


    [SerializeField]
    AudioSource audioSourceBGM; //后半段BGM

    [SerializeField]
    AudioSource audioSourceBGM2;

    [SerializeField]
    GameObject clearSound; //关卡完成音效

    [SerializeField]
    Nell_Script nell_Script; //玩家脚本

    [SerializeField]
    ProCamera2D proCamera2D; //相机

    [SerializeField]
    ProCamera2DCinematics Cinematics; //平台结束演出

    [SerializeField]
    GameObject cameraTransform; //空物体 运镜

    [SerializeField]
    ProCamera2DRooms proCamera2DRooms; //房间结构

    [SerializeField]
    private bool isPlayerMove; //关卡结束 玩家是否移动

    private bool isAwardStart; //领取奖励开始判定

    [SerializeField]
    CameraFollow cameraFollow; //摄像机跟随脚本 最大移动区间

    [SerializeField]
    GameObject rocketButton; //火箭按钮

    [SerializeField]
    GameObject rocketObj; //火箭对象

    [SerializeField]
    GameObject cameraObj; //摄像机对象

    [SerializeField]
    GameObject[] mouseGroup; //老鼠组

    [SerializeField]
    GameObject[] rocket; //火箭组

    [SerializeField]
    GameObject[] fireRocket; //追加火箭组

    [SerializeField]
    GameObject fireRocketObj; //追加火箭对象

    [SerializeField]
    GameObject rocketGroup; //火箭发射炮

    /// <summary>
    /// Next slot in rocket. It walks 0 to 19, reaches 20 only inside RocketLauncher, and is reset
    /// there.
    /// </summary>
    [SerializeField]
    int rocketGroupNumber; //火箭Prefab编号

    /// <summary>
    /// Next slot in fireRocket. It stops at 50 and never wraps, so each fire rocket is launched
    /// once at most.
    /// </summary>
    [SerializeField]
    int fireRocketGroupNumber; //火焰火箭Prefab编号

    [SerializeField]
    bool isFire;

    [SerializeField]
    GameObject[] aimGroup; //准星组

    /// <summary>
    /// Counts down by real seconds in Update. It is allowed to go negative, which is what lets the
    /// next shot through.
    /// </summary>
    float rocketTime;//火箭发射判定


    //障碍物组
    [SerializeField]
    GameObject trapGroup; //陷阱组

    bool isBGMStart; //BGM开始播放判定

    //关卡结束文字
    public StageClearTextScript[] stageClearText;

    [SerializeField]
    FadeInOutScript fade;

    bool isFadeing;
    bool isOver;

    bool isSoundLower; //增幅音量减少的判定

    [SerializeField]
    Image image;

    [SerializeField]
    AudioSource launchSound;//发射音效

    [SerializeField]
    GameObject eyestar;

    [SerializeField]
    GameObject[] tilemapObj;

    [SerializeField]
    TalkBoxGroupScript talkBoxGroup;
    /// <summary>
    /// Doubles as a latch so each dialogue opens once. It is cleared in the 341 to 342 band so the
    /// second dialogue can fire at 345.
    /// </summary>
    public bool isTalkBoxShow; //对话出现
    public bool isGetAmmoBox; //获得空投箱

    bool isRocketLauncherOpen;
    [SerializeField]
    AudioSource[] rocketEffect;
    [SerializeField]
    Animator[] rocketAnim;

    bool isLAZERSHOOTER4Move;

    [SerializeField]
    Rigidbody2D lAZERSHOOTER4Rigibody;
    [SerializeField]
    GameObject lAZERSHOOTER4Weapon;

    [SerializeField]
    Canvas uiGroup;
    [SerializeField]
    bool isUIHide;

    [SerializeField]
    bool isCameraLeftMove;


    /// <summary>
    /// Builds the pools: rocket[0..19] and fireRocket[0..49] are clones parked off screen at (-20,
    /// 100) and parented to the launcher. Slots 20 and 21, which RocketLauncher also uses, are not
    /// filled here and keep what the inspector assigned.
    /// </summary>
    private void Start()
    {
        for (int i = 0; i < 20; i++)
        {           
            rocket[i] = Instantiate(rocketObj, new Vector3(-20, 100, 0), Quaternion.identity); //Instantiate：对象复制

            rocket[i].transform.parent = rocketGroup.transform; //赋予父级
        }


        for (int i = 0; i < 50; i++)
        {
            fireRocket[i] = Instantiate(fireRocketObj, new Vector3(-20, 100, 0), Quaternion.identity); //Instantiate：对象复制

            fireRocket[i].transform.parent = rocketGroup.transform; //赋予父级
        }

        // Overrides the inspector value with the scene object named BGM. If no such object exists,
        // Find returns null and GetComponent throws.
        audioSourceBGM = GameObject.Find("BGM").GetComponent<AudioSource>();
    }

    /// <summary>
    /// Called every frame from Update. It fires at most once per 0.12 s, and only while the button
    /// is held. One 20-shot cycle lasts about 2.4 s, ends with the index back at 0 and starts the
    /// laser attack.
    /// </summary>
    public void RocketLauncher()
    {
        if (rocketTime < 0 && isFire == true)//条件：火箭发射间隔计时器小于0,按下按钮
        {
            // The int overload of Random.Range excludes its max, so the spawn x is the camera x
            // plus 7 to 12.
            rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().Initialized(new Vector3(cameraObj.transform.position.x + 10 + UnityEngine.Random.Range(-3, 3), 10, 0));

            rocketGroupNumber++;


            // Halfway through a cycle, rocket[21] is dropped motionless at aimGroup[3] at height
            // 10.2.
            if (rocketGroupNumber == 10)
            {
                rocket[21].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);

                rocket[21].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);

                launchSound.Play();
            }      

            // The index rises by one from 0 and resets here, so this branch runs only at exactly
            // 20.
            if(rocketGroupNumber >= 20) //变量：火箭发射数组编号大于20
            {
                rocket[rocketGroupNumber].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);

                rocket[rocketGroupNumber].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);

                launchSound.Play();



                rocketGroupNumber = 0; //归零

                LAZERSHOOTER4WeaponAttack();
            }

            rocketTime = 0.12f; //变量：计时器修正

            // Checked after the reset, so this adds two fire rockets per cycle, at shots 5 and 15.
            if (rocketGroupNumber == 5 || rocketGroupNumber == 15)
            {
                if (fireRocketGroupNumber < 50)
                {
                    fireRocket[fireRocketGroupNumber].GetComponent<RocketFireVerticalScript>().Initialized(new Vector3(cameraObj.transform.position.x + 10 + UnityEngine.Random.Range(-3, 3), 10, 0));
                }

                if (fireRocketGroupNumber < 50)
                {
                    fireRocketGroupNumber++;
                }
            }
        }
    }

    public void RocketButtonPress()
    {
        isFire = true;
    }


    public void RocketButtonRelease()
    {
        isFire = false;
    }

    /// <summary>
    /// Refills the button image at 0.8 per second, so an empty image is full after 1.25 s.
    /// </summary>
    void ButtonCDRecover()
    {       
        if (image.fillAmount < 1.0f)
        {
            image.fillAmount += 0.8f * Time.deltaTime;
        }      
    }

    void CinematicsPause()
    {
        Cinematics.Pause();
    }

    private void Update()
    {

        // Timer first, then launcher and cooldown, then the clear sequence. The launcher therefore
        // sees this frame's time.
        rocketTime -= 1f * Time.deltaTime;

        RocketLauncher();

        ButtonCDRecover();

        if (isClear) //变量：是否通关 通关后->角色移动 摄像机镜头移动 房间边界扩张 角色表情开始
        {
            
            if (isPlayerMove)
            {
                // While the player is left of 345 and no dialogue is open, each frame replays
                // Cinematics and queues another pause 1 s later. It also pushes the player right
                // at 6 units per second and hides the hurt box, traps and UI.
                if (playerRigidbody2D.transform.position.x < 345 && !talkBoxGroup.isShow)
                {
                    Cinematics.Play(); //演出开始                             

                    Invoke("CinematicsPause", 1);

                    nellHurtBoxCollider.enabled = false;

                    playerRigidbody2D.velocity = new Vector2(6, playerRigidbody2D.velocity.y);

                    trapGroup.active = false;

                    isUIHide = true;
                    uiGroup.enabled = false;
                }
            }
            

            // The first dialogue appears only if the ammo box was taken, and only before x 340.
            if (isPlayerMove && playerRigidbody2D.transform.position.x < 340 && isGetAmmoBox && !isTalkBoxShow)
            {
                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;
                talkBoxGroup.ReadButton("1-4-1");
            }

            if(playerRigidbody2D.transform.position.x <= 342 && playerRigidbody2D.transform.position.x >= 341)
            {
                isTalkBoxShow = false;
            }            


            // At 345 the player stops, the second dialogue opens, and all four launcher animations
            // switch to their second clip.
            if (playerRigidbody2D.transform.position.x >= 345 && !isTalkBoxShow)
            {
                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;
                talkBoxGroup.ReadButton("1-4-2");
                playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);

                rocketAnim[0].Play("RocketLauncher1_2");
                rocketAnim[1].Play("RocketLauncher2_2");
                rocketAnim[2].Play("RocketLauncher3_2");
                rocketAnim[3].Play("RocketLauncher4_2");
                rocketEffect[0].Play();
            }

            // Runs only after the second dialogue has closed: isTalkBoxShow is still true but the
            // box reports not shown. The one-time setup is guarded by isBGMStart. After it, the
            // camera target moves left at 20 units per second while it is right of 325.
            if (playerRigidbody2D.transform.position.x >= 345 && cameraTransform.transform.position.x > 325 && isTalkBoxShow && !talkBoxGroup.isShow) //变量：角色的位置x坐标==345 相机的位置x坐标>325
            {

                if (isBGMStart == false) //BGM开始判定
                {
                    Cinematics.Stop();
                    isUIHide = false;
                    uiGroup.enabled = true;

                    audioSourceBGM2.Play(); //后半段BGM

                    // The laser shooter's float script is switched off and it gets one downward
                    // push. From then on it is driven every frame below.
                    if (isLAZERSHOOTER4Move == false)
                    {
                        isLAZERSHOOTER4Move = true;
                        lAZERSHOOTER4Rigibody.AddForce(new Vector2(0, -200));
                        lAZERSHOOTER4Rigibody.GetComponent<LazerShooterFloatScript>().isOn = false;
                    }

                    isBGMStart = true;

                    mouseGroup[0].active = false;
                    mouseGroup[1].active = true;
                    mouseGroup[2].active = false;


                    rocketEffect[0].Stop();
                    rocketEffect[1].Play();
                }

                cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 20 * Time.deltaTime, cameraTransform.transform.position.y, -10); //变量：相机的位置 相机围绕一个点移动

                Cinematics.enabled = false;
                proCamera2D.RemoveAllCameraTargets(0); //清除摄像机对象列表
                proCamera2D.AddCameraTarget(cameraTransform.transform, 1f, 1f, 0f); //赋予相机对象列表
                proCamera2D.HorizontalFollowSmoothness = 0;

                isCameraLeftMove = true;
            }

            // Below 325 the target slows to 8 units per second, so going from 325 to 0 takes about
            // 40.6 s. The rocket button is shown during this stretch.
            if(cameraTransform.transform.position.x > 0 && cameraTransform.transform.position.x <= 325 && isCameraLeftMove)
            {
                rocketButton.active = true; //的变量：火箭发射按钮出现

                cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 8 * Time.deltaTime, cameraTransform.transform.position.y, -10); //变量：相机的位置 相机围绕一个点移动
            }




            if (isLAZERSHOOTER4Move)
            { 
                // Each frame the x velocity is set to -10 and an upward force of 50 is added. The
                // x part of the force is that same -10.
                lAZERSHOOTER4Rigibody.velocity = new Vector2(-10, lAZERSHOOTER4Rigibody.velocity.y);
                lAZERSHOOTER4Rigibody.AddForce(new Vector2(lAZERSHOOTER4Rigibody.velocity.x, 50));
            }

            // isOver makes the ending run once. Text shows at 2 s, the fade at 4 s and the scene
            // load at 6 s, all counted from this frame.
            if (cameraTransform.transform.position.x <= 0 && isCameraLeftMove && isFadeing == false && isOver == false)//变量：相机的位置x坐标小于等于0
            {
                isOver = true;

                isFire = false;

                rocketButton.active = false; //变量：火箭按钮消失

                isFadeing = true; //变量：透明度变化开始
                
                isSoundLower = true;

                Invoke("TextShow", 2);

                PlayerPrefs.SetInt("StageClear1-4", 1);

                Invoke("FadeIn1", 4);
                Invoke("ReturnMainMenu", 6);

                for(int i = 0; i < aimGroup.Length; i++)
                {
                    aimGroup[i].active = false;
                }

                // Caps the follow script's max x at 0 so the camera cannot go right again.
                cameraFollow.maxXAndY = new Vector2(0, cameraFollow.maxXAndY.y);
            }

            
        }

        if (isSoundLower)
        {
            // Each frame the volume is multiplied by (1 - 1.5 * deltaTime), which is roughly
            // e^(-1.5t). After 2 s about 5 % is left.
            audioSourceBGM2.volume = audioSourceBGM2.volume - audioSourceBGM2.volume * Time.deltaTime * 1.5f;
        }
    }

    /// <summary>
    /// Does nothing while the weapon is still active. A sweep takes 4 s and a rocket cycle about
    /// 2.4 s, so a cycle ending mid-sweep skips its attack.
    /// </summary>
    void LAZERSHOOTER4WeaponAttack()//激光炮攻击
    {
        if (!lAZERSHOOTER4Weapon.active)
        {
            lAZERSHOOTER4Weapon.active = true;
            lAZERSHOOTER4Weapon.transform.position = new Vector3(cameraObj.transform.position.x + 20, 5.5f, 0f);

            // Sweeps from camera x + 20 to camera x - 30 over 4 s. In the last second it rises to
            // y 12, and the sound swaps at the same moment.
            lAZERSHOOTER4Weapon.transform.DOMoveX(cameraObj.transform.position.x - 30, 4f);
            lAZERSHOOTER4Weapon.transform.DOMoveY(12, 1f).SetDelay(3f); 

            Invoke("LAZERSHOOTER4Up", 3f);
            Invoke("CancelLAZERSHOOTER4", 4f);
            rocketEffect[2].Play();
        }
    }

    void LAZERSHOOTER4Up()
    {
        rocketEffect[2].Stop();
        rocketEffect[3].Play();
    }

    void CancelLAZERSHOOTER4()//激光炮消失
    {
        lAZERSHOOTER4Weapon.active = false;
    }

    void TextShow()
    {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }

    void FadeIn1()
    {
        fade.FadeIn1();
    }



    void ReturnMainMenu()
    {
        SceneManager.LoadScene(1);
    }


    /// <summary>
    /// Invoked 4 s after the trigger. It ends the pose and lets Update start moving the player.
    /// </summary>
    void PlayerMove()
    {
        nell_Script.isPose = false;
        isPlayerMove = true;
    }

    /// <summary>
    /// Invoked 2.5 s after the trigger.
    /// </summary>
    void PlayerPose()
    {
        nell_Script.isPose = true;
        eyestar.active = true;
    }

    /// <summary>
    /// Reacts only to an object named Nell. Disabling this object's own BoxCollider2D keeps the
    /// trigger from firing again.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            isClear = true; //变量：通关成立

            transform.GetComponent<BoxCollider2D>().enabled = false; //boxcollider设定为无效状态


            // Stores 0 under BGM_Loop in PlayerPrefs before the clear sound plays.
            PlayerPrefs.SetInt("BGM_Loop", 0);

            Instantiate(clearSound, new Vector3(0, 0, 0), Quaternion.identity);

            nell_Script.isStageClear = true; //角色图像：变色

            Invoke("PlayerPose", 2.5f);
            Invoke("PlayerMove", 4f); //角色移动开始

            nell_Script.CancelMoveL();
            nell_Script.CancelMoveR();

            // Horizontal speed is zeroed after the move inputs are cancelled, and vertical speed
            // is kept, so a player in the air still falls.
            playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y); //变量：角色的刚体横方向速度为0

            nell_Script.isGetPan = false;
            nell_Script.itemButton[2].active = false;
            nell_Script.hurtArea.gameObject.active = false;

            // Rooms 0 to 10 are stretched to height 100 and room 11 is set to 0, so Rooms needs at
            // least 12 entries.
            for (int i = 0; i < 11; i++)
            {
                proCamera2DRooms.Rooms[i].Dimensions.y = 100; //变量：房间边界的y轴延长
            }

            proCamera2DRooms.Rooms[11].Dimensions.y = 0; //变量：房间边界的y轴缩回原大小
        }
    }
}
