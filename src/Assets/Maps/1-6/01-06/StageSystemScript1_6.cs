/*
 * Runs the scripted ending of stage 1-6 once the player touches this object's trigger. The ending
 * is a walk-in cutscene, a few dialogue-driven steps, a leftward camera chase with a hold-to-fire
 * rocket barrage, and finally saving the clear flag and returning to the main menu.
 * OnTriggerEnter2D sets isClear and schedules PlayerPose and PlayerMove. From then on, Update
 * advances the sequence by comparing the player's and camera's x positions against fixed
 * thresholds. The public Action methods and the rocket button handlers are called from outside and
 * move the shared part counter, which Update reads to pick the current step. Timed steps use
 * Invoke with method names as strings, so renaming those private methods breaks them without a
 * compile error.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class StageSystemScript1_6 : MonoBehaviour
{
    /// <summary>
    /// Set only by the trigger; every branch of Update's sequence is gated on it.
    /// </summary>
    public bool isClear;

    [SerializeField]
    private BoxCollider2D nellHurtBoxCollider;

    public Rigidbody2D playerRigidbody2D;

    [SerializeField]
    private AudioSource audioSourceBGM;

    [SerializeField]
    private AudioSource audioSourceBGM2;


    [SerializeField]
    private GameObject clearSound;

    [SerializeField]
    private Nell_Script nell_Script;

    [SerializeField]
    private ProCamera2D proCamera2D;

    [SerializeField]
    private ProCamera2DCinematics Cinematics;

    [SerializeField]
    private GameObject cameraTransform;

    [SerializeField]
    private ProCamera2DRooms proCamera2DRooms;

    [SerializeField]
    private bool isPlayerMove;

    private bool isAwardStart;

    [SerializeField]
    private CameraFollow cameraFollow;

    [SerializeField]
    private GameObject rocketButton;

    [SerializeField]
    private GameObject rocketObj;

    [SerializeField]
    private GameObject cameraObj;

    [SerializeField]
    private GameObject[] mouseGroup;

    [SerializeField]
    private GameObject[] rocket;

    [SerializeField]
    private GameObject[] fireRocket;

    [SerializeField]
    private GameObject fireRocketObj;

    [SerializeField]
    private GameObject rocketGroup;

    /// <summary>
    /// Index of the next pooled rocket; RocketLauncher advances it and wraps it to 0 after it
    /// reaches 20.
    /// </summary>
    [SerializeField]
    private int rocketGroupNumber;

    /// <summary>
    /// Count of fire rockets launched; it is capped at 50, the size of the pool built in Start, so
    /// fire rocket launches stop after 50.
    /// </summary>
    [SerializeField]
    private int fireRocketGroupNumber;

    [SerializeField]
    private bool isFire;

    [SerializeField]
    private GameObject[] aimGroup;

    /// <summary>
    /// Cooldown in seconds between barrage shots; Update counts it down and RocketLauncher resets
    /// it to 0.12 after each shot.
    /// </summary>
    private float rocketTime;

    [SerializeField]
    private GameObject trapGroup;

    private bool isBGMStart;

    public StageClearTextScript[] stageClearText;

    [SerializeField]
    private FadeInOutScript fade;

    private bool isFadeing;

    private bool isOver;

    private bool isSoundLower;

    [SerializeField]
    private Image image;

    [SerializeField]
    private AudioSource launchSound;

    [SerializeField]
    private GameObject eyestar;

    [SerializeField]
    private GameObject[] tilemapObj;

    [SerializeField]
    private TalkBoxGroupScript talkBoxGroup;

    /// <summary>
    /// Set when this script opens a dialogue; together with talkBoxGroup.isShow being false, it
    /// tells Update that the dialogue has been shown and then closed.
    /// </summary>
    public bool isTalkBoxShow;

    public bool isGetAmmoBox;

    private bool isRocketLauncherOpen;

    [SerializeField]
    private AudioSource[] rocketEffect;

    [SerializeField]
    private Animator[] rocketAnim;

    private bool isLAZERSHOOTER4Move;

    [SerializeField]
    private Rigidbody2D lAZERSHOOTER4Rigibody;

    [SerializeField]
    private GameObject lAZERSHOOTER4Weapon;

    [SerializeField]
    private Canvas uiGroup;

    [SerializeField]
    private bool isUIHide;

    [SerializeField]
    private bool isCameraLeftMove;

    /// <summary>
    /// Cutscene step: 1 and 2 are the walk to x 340, 3 the hop back, 4 and 5 Leo's walk and the
    /// launcher dialogue, 6 the final walk, and 7 the camera chase. Update branches on it and the
    /// public Action methods set it.
    /// </summary>
    public int part;

    [SerializeField]
    private AudioSource[] audioSourcesEffect;

    [SerializeField]
    private Animator leoAnimator;

    [SerializeField]
    private GameObject[] enemyObjects;

    [SerializeField]
    private GameObject[] tilemap;


    // Start is called before the first frame update
    void Start()
    {
        // Pools 20 rockets and 50 fire rockets parked at (-20, 100) under rocketGroup, so the
        // barrage reuses objects instead of instantiating during play.
        for (int i = 0; i < 20; i++)
        {
            rocket[i] = Instantiate(rocketObj, new Vector3(-20, 100, 0), Quaternion.identity);
            rocket[i].transform.parent = rocketGroup.transform;
        }
        for (int i = 0; i < 50; i++)
        {
            fireRocket[i] = Instantiate(fireRocketObj, new Vector3(-20, 100, 0), Quaternion.identity);
            fireRocket[i].transform.parent = rocketGroup.transform;
        }


        // Replaces the serialized BGM source with the scene object named BGM.
        audioSourceBGM = GameObject.Find("BGM").GetComponent<AudioSource>();
    }

    public void Action1()
    {
        part = 1;

        nell_Script.isAnimatorAutoMode = true;

        talkBoxGroup.isCannotMove = false;

        Invoke("Action1x", 0.3f);

        nell_Script.isAnimatorScriptPlaying = true;
        // Deactivates every listed enemy before the walk that Update drives while part is 1 or 2.
        AllClearEnemy();
    }

    private void Action1x()
    {
    }

    public void Action2()
    {
        part = 3;

        // Keeps horizontal velocity and sets upward velocity to 10 for a hop, while the tween
        // pulls Nell to x 336.93 over 0.75 s. Action3 runs at the same 0.75 s mark, turning Nell
        // to face left and opening the next dialogue.
        nell_Script.GetComponent<Rigidbody2D>().velocity = new Vector2(nell_Script.GetComponent<Rigidbody2D>().velocity.x, 10);

        nell_Script.transform.DOMoveX(336.93f, 0.75f).SetEase(Ease.Linear); 

        nell_Script.transform.localScale = new Vector3(1, 1, 1);

        Invoke("Action3", 0.75f);
        // Leo's Defeat animation started below is replaced by Speechless after 0.25 s.
        Invoke("Action2x", 0.25f);

        audioSourcesEffect[1].Play();

        talkBoxGroup.ReadButton("1-6-E17");

        leoAnimator.Play("Defeat");
    }

    private void Action2x()
    {
        leoAnimator.Play("Speechless");
    }

    private void Action3()
    {
        nell_Script.transform.localScale = new Vector3(-1, 1, 1);

        talkBoxGroup.ReadButton("1-6-E18");
    }

    public void Action4()
    {
        part = 4;

        leoAnimator.Play("Move");

        // Faces Leo left here; Update then walks Leo right at 4 units/s until x 343.35 and flips
        // the scale back.
        leoAnimator.transform.localScale = new Vector3(-1, 1, 1);
    }


    public void Action5()
    {
        // Starts the final walk handled in Update: the player moves right at 6 units/s until x
        // 340.05, then part becomes 7.
        part = 6;
    }




    // Update is called once per frame
    void Update()
    {
        // Counts down every frame, even when not firing, so after a pause the first shot fires as
        // soon as the button is pressed.
        rocketTime -= 1 * Time.deltaTime;



        RocketLauncher();

        ButtonCDRecover();

        if (isClear)
        {


            if (part == 6)
            {
                // Velocity is set with y = 0 every frame, so the player glides horizontally. At
                // 340.05 the shooting pose starts and tilemap 0 is swapped for tilemap 1.
                if (playerRigidbody2D.transform.position.x < 340.05f)
                {
                    playerRigidbody2D.velocity = new Vector2(6, 0);
                }
                else
                {
                    part = 7;

                    playerRigidbody2D.velocity = new Vector2(0, 0);
                    playerRigidbody2D.transform.localScale = new Vector3(1, 1, 1);

                    nell_Script.isAnimatorAutoMode = false;
                    nell_Script.AnimatorMove("Shoot");

                    tilemap[0].active = false;
                    tilemap[1].active = true;
                }

            }

            if (part == 4)
            {

                

                if (leoAnimator.transform.position.x < 343.35f)
                {
                    leoAnimator.GetComponent<Rigidbody2D>().velocity = new Vector2 (4,0);

                }
                else
                {
                    leoAnimator.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                    part = 5;
                    leoAnimator.transform.localScale = new Vector3(1, 1, 1);

                    

                    talkBoxGroup.isShow = true;
                    isTalkBoxShow = true;

                    // Opens dialogue 1-6-E28 and switches the four launcher animators to their
                    // second clips; the isTalkBoxShow flag set here is one the part 7 check later
                    // requires.
                    talkBoxGroup.ReadButton("1-6-E28");


                    rocketAnim[0].Play("RocketLauncher1_2");
                    rocketAnim[1].Play("RocketLauncher2_2");
                    rocketAnim[2].Play("RocketLauncher3_2");
                    rocketAnim[3].Play("RocketLauncher4_2");

                    rocketEffect[0].Play();
                }

            }

            

            if (part == 1 || part == 2)
            {
                // While part is 1 or 2, the player is driven right at 6 units/s up to x 340 with
                // vertical velocity untouched. The jump at 337.31 below happens once because it
                // moves part to 2.
                if (playerRigidbody2D.transform.position.x <= 340)
                {
                    playerRigidbody2D.velocity = new Vector2(6, playerRigidbody2D.velocity.y);
                }
                else
                {
                    playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);
                }
            }

            if ((playerRigidbody2D.transform.position.x >= 337.31f) && part == 1)
            {
                part = 2;
                nell_Script.GetComponent<Rigidbody2D>().velocity = new Vector2(nell_Script.GetComponent<Rigidbody2D>().velocity.x, 13);

                audioSourcesEffect[0].Play();

                talkBoxGroup.ReadButton("1-6-E16");
            }

            // Runs every frame while the player is left of x 326 and no dialogue is showing.
            // Cinematics.Play and the one-second CinematicsPause are re-issued each frame until
            // the player passes 326.
            if ((isPlayerMove) && playerRigidbody2D.transform.position.x < 326  && !talkBoxGroup.isShow)
            { 
                Cinematics.Play();

                Invoke("CinematicsPause", 1);

                nellHurtBoxCollider.enabled = false;

                playerRigidbody2D.velocity = new Vector2(6, playerRigidbody2D.velocity.y);

                trapGroup.active = false;

                isUIHide = true;
                uiGroup.enabled = false;
            }

            // Fires once, inside the 330 to 335 window, guarded by isGetAmmoBox; turning auto mode
            // off hands animation back until Action1 turns it on again.
            if (isPlayerMove && playerRigidbody2D.transform.position.x > 330 && playerRigidbody2D.transform.position.x < 335 && !isGetAmmoBox && !isTalkBoxShow)
            {
                isGetAmmoBox = true;

                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;

                talkBoxGroup.ReadButton("1-6-E1");

                nell_Script.isAnimatorAutoMode = false;

            }

            // Entered every frame from part 7 until the camera target reaches x 293, but only
            // after the last dialogue has closed. The isBGMStart guard makes the music, UI, mouse
            // swap and LAZERSHOOTER4 entry run once.
            if (part == 7 && cameraTransform.transform.position.x > 293 && isTalkBoxShow && !talkBoxGroup.isShow)
            {

                if (!isBGMStart)
                {
                    Cinematics.Stop();

                    isUIHide = false;
                    uiGroup.enabled = true;

                    audioSourceBGM2.Play();

                    if (!isLAZERSHOOTER4Move)
                    {
                        isLAZERSHOOTER4Move = true;



                        lAZERSHOOTER4Rigibody.transform.DOMoveX(320, 3);

                        lAZERSHOOTER4Rigibody.transform.DOMoveY(25, 3).SetEase(Ease.InOutBack);

                        lAZERSHOOTER4Rigibody.GetComponent<LazerShooterFloatScript>().isOn = false;
                        
                    }

                    isBGMStart = true;
                    mouseGroup[0].active = false;
                    mouseGroup[1].active = true;

                    rocketEffect[0].Stop();
                    rocketEffect[1].Play();
                }




                // Moves the follow target left at 20 units/s and makes it the camera's only target
                // with no horizontal smoothing, so the view tracks it exactly.
                cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 20 * Time.deltaTime, cameraTransform.transform.position.y, -10);
                Cinematics.enabled = false;

                proCamera2D.RemoveAllCameraTargets();
                proCamera2D.AddCameraTarget(cameraTransform.transform,1,1,0);
                proCamera2D.HorizontalFollowSmoothness = 00f;
                
                isCameraLeftMove = true;
            }

            // Below x 293 the target slows to 8 units/s and the rocket button appears; going from
            // 293 to 0 takes about 36.6 s, which is the time the player has to fire.
            if (cameraTransform.transform.position.x > 0 && cameraTransform.transform.position.x <= 293 && isCameraLeftMove)
            {
                rocketButton.active = true;

                cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 8 * Time.deltaTime, cameraTransform.transform.position.y, -10);
            }



            if (isLAZERSHOOTER4Move)
            {
                // Each frame the horizontal velocity is reset to -10, then a force of (-10, 50) is
                // added, because the force's x is read from that velocity.
                lAZERSHOOTER4Rigibody.velocity = new Vector2(-10, lAZERSHOOTER4Rigibody.velocity.y);

                lAZERSHOOTER4Rigibody.AddForce(new Vector2(lAZERSHOOTER4Rigibody.velocity.x, 50));

            }

            // Runs once thanks to isOver: it stops the barrage and saves StageClear1-6 as 1, then
            // shows the clear text at 2 s, fades at 4 s and loads scene 1 at 6 s.
            if (cameraTransform.transform.position.x <= 0 && isCameraLeftMove && !isFadeing && !isOver)
            {
                isOver = true;

                isFire = false;

                rocketButton.active = false;



                isFadeing = true;

                isSoundLower = true;

                Invoke("TextShow", 2);

                PlayerPrefs.SetInt("StageClear1-6", 1);

                Invoke("FadeIn1", 4);
                Invoke("ReturnMainMenu", 6);


                for (int i = 0; i < aimGroup.Length; i++)
                {
                    aimGroup[i].active = false;
                }

                // Caps the follow script's maximum x at 0.
                cameraFollow.maxXAndY = new Vector2(0, cameraFollow.maxXAndY.y);


            }

            
        }
    }

    private void TextShow()
    {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }

    private void FadeIn1()
    {
        fade.FadeIn1();
    }

    private void ReturnMainMenu()
    {
        SceneManager.LoadScene(1);
    }

    private void ButtonCDRecover()
    {
        // Refills the cooldown image at 0.8 per second, so an empty image reaches 1 in 1.25 s.
        if (image.fillAmount < 1)
        {
            image.fillAmount += 0.8f * Time.deltaTime;
        }
    }


    public void RocketLauncher()
    {
        // Fires at most one rocket per 0.12 s while the button is held, about eight per second.
        // Random.Range with int arguments excludes the maximum, so the x offset is one of -3 to 2
        // around camera x + 10.
        if (rocketTime < 0 && isFire)
        {
            rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().Initialized(new Vector3((cameraObj.transform.position.x + 10) + Random.Range(-3,3), 10, 0));

            rocketGroupNumber++;

            // On the tenth shot, array element 21 is stopped and moved to aim marker 3's x at
            // height 10.2, and the launch sound plays.
            if (rocketGroupNumber == 10)
            {
                rocket[21].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);

                rocket[21].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);

                launchSound.Play();





            }

            // Each full cycle of 20 shots, about 2.4 s of holding fire, wraps the index to 0 and
            // triggers a LAZERSHOOTER4 weapon pass.
            if (rocketGroupNumber >= 20)
            {
                rocket[rocketGroupNumber].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);

                rocket[rocketGroupNumber].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);

                launchSound.Play();

                rocketGroupNumber = 0;

               

                LAZERSHOOTER4WeaponAttack();
            }

            rocketTime = 0.12f;


            // Launches two fire rockets per cycle, when the index reaches 5 and 15; with 50
            // pooled, they run out after 25 cycles.
            if (rocketGroupNumber == 5 || rocketGroupNumber == 15)
            {
                if (fireRocketGroupNumber < 50)
                {
                    fireRocket[fireRocketGroupNumber].GetComponent<RocketFireVerticalScript>().Initialized(new Vector3((cameraObj.transform.position.x + 10) + Random.Range(-3, 3), 10, 0));
                }

                if (fireRocketGroupNumber < 50)
                {
                    fireRocketGroupNumber++;
                }
            }
        }
    }

    private void LAZERSHOOTER4WeaponAttack()
    {
        // Guarded by the active flag, so a new pass can start only after CancelLAZERSHOOTER4 hides
        // the weapon 4 s later. Cycles that finish sooner skip the attack.
        if (!lAZERSHOOTER4Weapon.active)
        {
            lAZERSHOOTER4Weapon.active = true;

            lAZERSHOOTER4Weapon.transform.position = new Vector3(cameraObj.transform.position.x + 20, 5.5f, 0);

            // Sweeps from camera x + 20 to camera x - 30 over 4 s, rising to y 12 during the last
            // second. LAZERSHOOTER4Up at 3 s swaps the sound effects to match.
            lAZERSHOOTER4Weapon.transform.DOMoveX(cameraObj.transform.position.x - 30, 4);

            lAZERSHOOTER4Weapon.transform.DOMoveY(12, 1).SetDelay(3);

            Invoke("LAZERSHOOTER4Up", 3);

            Invoke("CancelLAZERSHOOTER4", 4);

            rocketEffect[2].Play();
        }
    }

    private void LAZERSHOOTER4Up()
    {

        rocketEffect[2].Stop();
        rocketEffect[3].Play();
        
    }

    private void CancelLAZERSHOOTER4()
    {
        lAZERSHOOTER4Weapon.active = false;
    }



    private void CinematicsPause()
    {
        Cinematics.Pause();
    }

    private void PlayerPose()
    {
        nell_Script.isPose = true;
        eyestar.active = true;
    }


    private void PlayerMove()
    {
        nell_Script.isPose = false;

        isPlayerMove = true;
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Compared by GameObject name, so only an object named exactly Nell starts the ending; the
        // collider is then disabled so the trigger fires once.
        if(collision.name == "Nell")
        {
            isClear = true;
            GetComponent<BoxCollider2D>().enabled = false;

            PlayerPrefs.SetInt("BGM_Loop", 0);

            Instantiate(clearSound, new Vector3(0, 0, 0), Quaternion.identity);

            nell_Script.isStageClear = true;

            // PlayerPose at 2.5 s shows the eye star pose, and PlayerMove at 4 s sets
            // isPlayerMove, which starts the run handled in Update.
            Invoke("PlayerPose", 2.5f);
            Invoke("PlayerMove", 4);

            nell_Script.CancelMoveL();
            nell_Script.CancelMoveR();

            playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);

            nell_Script.isGetPan = false;
            nell_Script.itemButton[2].active = false;

            nell_Script.hurtArea.gameObject.active = false;



            // Sets rooms 0 to 10 to height 100 and room 11 to height 0, so the Rooms list must
            // hold at least 12 entries.
            for (int i =0; i <11; i++)
            {
                proCamera2DRooms.Rooms[i].Dimensions.y = 100;
            }

            proCamera2DRooms.Rooms[11].Dimensions.y = 0;



        }
    }

    public void RocketButtonPress()
    {
        // RocketLauncher fires only while isFire is true; press sets it and release clears it.
        isFire = true;
    }

    public void RocketButtonRelease()
    {
        isFire = false;
    }

    private void AllClearEnemy()
    {
        // Each entry is deactivated inside its own try, so an entry that throws, such as a null
        // one, does not stop the loop. The index is printed to the console for every entry.
        for (int i = 0; i < enemyObjects.Length; i++)
        {
            try
            {
                enemyObjects[i].active = false;
            }
            catch { }
                

            print(i);
        }
    }
}
