/*
 * Runs a scripted cutscene as a step counter in `part`. The counter moves from 0 to 1 when
 * keyMouse reaches x 308, and to 2 when the character in keyMouseAnim[10] reaches x 303. Timed
 * Invoke calls then take it to 3 (first dialogue), to 4 when that dialogue box closes, and to 5
 * (second dialogue). When the second dialogue closes, player control is restored, the BGM volumes
 * are faded, and this object is destroyed. Update also drives the BGM volume fades and the shadow
 * trail every frame, based on flags the invoked methods set.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public class KeyMouseEvolutionScript1_4 : MonoBehaviour
{
    [SerializeField] GameObject keyMouse;
    [SerializeField] GameObject[] keyMouseAnim;
    [SerializeField] MouseScript[] mouseGroup;
    [SerializeField] bool isShadow;
    [SerializeField] GameObject mouseShadow;
    int part;
    float timeCount;
    bool isThunderAttack = true;
    [SerializeField] TalkBoxGroupScript talkBoxGroup;
    [SerializeField] BGMVolumeCtrlScript bGMVolumeCtrlScript;
    [SerializeField] BGMVolumeCtrlScript bGMVolumeCtrlScript2;
    [SerializeField] AudioSource audioSourceMouse;
    bool isBGMHide;
    bool isBGMHide2;
    // Start is called before the first frame update
    void Start()
    {
        // This replaces whatever was assigned in the Inspector with the component found on the
        // object named "BGM".
        bGMVolumeCtrlScript = GameObject.Find("BGM").GetComponent<BGMVolumeCtrlScript>();
    }

    // Update is called once per frame
    void Update()
    {
        if (isShadow)
        {
            // timeCount starts at 0, so the first shadow spawns on the first frame isShadow is
            // true. After that, one spawns about every 0.075 s, roughly 13 per second.
            timeCount -= 1 * Time.deltaTime;
            if (timeCount < 0)
            {
                timeCount = 0.075f;
                // The shadow copies keyMouseAnim[5]'s position, so it traces the upward path that
                // MouseGodLeave tweens.
                Instantiate(mouseShadow, new Vector2(keyMouseAnim[5].transform.position.x, keyMouseAnim[5].transform.position.y), Quaternion.identity);
            }
        }
        //소는 위로 뜸
        if (keyMouse.transform.position.x >= 308 && part == 0)
        {
            part = 1;
            // Freezing the body keeps physics from fighting the DOMoveY tween started at part 2.
            keyMouse.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
            keyMouse.GetComponent<MouseScript>().actionNumber = -999;
        }
        //네리 이동
        if (keyMouseAnim[10].transform.position.x > 298 && keyMouseAnim[10].transform.position.x < 303 && part < 3)
        {
            // While x is between 298 and 303, input is disabled and horizontal speed is forced to
            // 6, which walks the character right to the stop point.
            keyMouseAnim[10].GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
            keyMouseAnim[10].GetComponent<Rigidbody2D>().velocity = new Vector2(6, keyMouseAnim[10].GetComponent<Rigidbody2D>().velocity.y);
            keyMouseAnim[11].active = false;
            keyMouseAnim[12].active = false;
        }

        if (keyMouseAnim[10].transform.position.x >= 303 && part < 3)
        {
            keyMouseAnim[10].GetComponent<Nell_Script>().isRightButtonPush = false;
            keyMouseAnim[10].GetComponent<Nell_Script>().isLeftButtonPush = false;
            keyMouseAnim[10].GetComponent<Rigidbody2D>().velocity = new Vector2(0, keyMouseAnim[10].GetComponent<Rigidbody2D>().velocity.y);
            // Freezing X pins the character at the stop point. Only the FreezeRotation reset at
            // part 5 releases it.
            keyMouseAnim[10].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionX;

        }
        //소 재생
        if (part == 1 && keyMouseAnim[10].transform.position.x >= 303)
        {
            // Setting part to 2 right away makes this block run only once.
            part = 2;
            keyMouseAnim[0].active = false;
            keyMouseAnim[1].active = true;
            keyMouse.transform.DOMoveY(0.5f, 1);
            keyMouseAnim[2].active = true;
            keyMouseAnim[2].transform.DOScale(new Vector3(1, 1, 1), 2);
            keyMouseAnim[2].GetComponent<SpriteRenderer>().DOFade(1, 1);
            keyMouseAnim[3].active = true;
            keyMouseAnim[3].transform.DOScale(new Vector3(1, 1, 1), 2);
            keyMouseAnim[3].GetComponent<SpriteRenderer>().DOFade(1, 2);
            // Timeline from this frame: Write1_4Show at +2 s, Write1_4Hide at +3 s, and
            // MouseGodTalk at +5 s.
            Invoke("Write1_4Show", 2f);
            Invoke("Write1_4Hide", 3f);
            keyMouseAnim[8].active = true;
        }

        // The volume changes by 1 per second toward 0 or 1. Because the bound is checked before
        // the step, it can end up one frame's step past that bound. While isBGMHide is false,
        // which includes the start of the scene, it rises toward 1.
        if (isBGMHide && bGMVolumeCtrlScript.adjustVolume >=0)
        {    
            bGMVolumeCtrlScript.adjustVolume -= 1 * Time.deltaTime;
        }
        else if (!isBGMHide && bGMVolumeCtrlScript.adjustVolume <= 1)
        {
            bGMVolumeCtrlScript.adjustVolume += 1 * Time.deltaTime;
        }

        if (isBGMHide2)
        {
            // This has no lower bound, so the second BGM keeps dropping by 1 per second until the
            // object is destroyed.
            bGMVolumeCtrlScript2.adjustVolume -= 1 * Time.deltaTime;
        }


        //몹신오고 말한 후
        if (part == 3 && !talkBoxGroup.isShow)
        {
            // part becomes 3 only in MouseGodTalk, which also opens the dialogue box, so this
            // fires once that box is closed.
            part = 4;
            MouseGodLeave();
        }

        if (!talkBoxGroup.isShow && part == 5)
        {
            keyMouseAnim[10].GetComponent<Nell_Script>().isCanCtrlMoveSys = true;
            keyMouseAnim[10].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            isBGMHide = false;
            isBGMHide2 = true;
            // The 2.6 s move finishes before the Destroy below, which fires after 3 s.
            transform.DOMoveY(-12, 2.6f);
            // Camera rooms 9 and 10 of the ProCamera2DRooms component on keyMouseAnim[13] get new
            // heights here.
            keyMouseAnim[13].GetComponent<ProCamera2DRooms>().Rooms[9].Dimensions.y = 100;
           keyMouseAnim[13].GetComponent<ProCamera2DRooms>().Rooms[10].Dimensions.y = 0;
            Destroy(this.gameObject, 3);
        }
    }


    void Write1_4Show()
    {
        keyMouseAnim[4].GetComponent<SpriteRenderer>().DOFade(1, 1);
        keyMouseAnim[8].active = false;
        keyMouseAnim[7].active = true;
    }

    void Write1_4Hide()
    {
        // mouseGroup needs at least five entries, or this throws.
        mouseGroup[0].actionNumber = -2;
        mouseGroup[1].actionNumber = -2;
        mouseGroup[2].actionNumber = -2;
        mouseGroup[3].actionNumber = -2;
        mouseGroup[4].actionNumber = -2;
        keyMouseAnim[6].active = true;
        // keyMouse is hidden and keyMouseAnim[5] is shown in its place. keyMouseAnim[5] later
        // rises and emits the shadows.
        keyMouse.active = false;
        keyMouseAnim[5].active = true;
        keyMouseAnim[4].GetComponent<SpriteRenderer>().DOFade(0, 1);
        Invoke("MouseGodTalk", 2f);
        isBGMHide = true;
    }

    void MouseGodTalk()
    {
        audioSourceMouse.Play();
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("1-4-M1");
        part = 3;
    }

    void MouseGodLeave()
    {
        keyMouseAnim[7].active = false;
       // Turning the object off and on in the same frame sends its components through OnDisable
       // and OnEnable again.
       keyMouseAnim[7].active = true;
        isThunderAttack = false;
        isShadow = true;
        keyMouseAnim[5].GetComponent<Animator>().Play("MouseGodIdle");
        // InCirc starts slowly and accelerates, reaching y 30 after 2 s.
        keyMouseAnim[5].transform.DOMoveY(30, 2).SetEase(Ease.InCirc );
        // The fade starts at 2.2 s, just after the rise ends and after MouseGodLeaveTalk opens the
        // next dialogue.
        keyMouseAnim[6].GetComponent<SpriteRenderer>().DOFade(0, 1).SetDelay(2.2f);
        Invoke("MouseGodLeaveTalk", 2f);
    }

    void MouseGodLeaveTalk()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("1-4-M5");
        part = 5;
    }


}
