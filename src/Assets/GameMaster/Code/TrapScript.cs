/*
 * Drives level traps: each instance carries an action code string and an Inspector array of target
 * objects, and the code alone selects its behaviour. Contacts from colliders named PlayerHurtZone,
 * Combo or KeyMouse, by trigger or collision enter, go to ActionCheck, which dispatches to the
 * matching Action method; some codes are instead polled each frame in Update or handled directly
 * in the trigger stay, exit and enter callbacks. Multi-step sequences chain through Invoke by
 * method name and through DOTween or iTween tweens, while part, targetAim and numberGroup carry
 * state between frames and steps. Many one-shot actions end by disabling, deactivating or
 * destroying this trap.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Tilemaps;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

/// <summary>
/// Each index of target, targetAim and numberGroup means something different per action code, so
/// the Inspector arrays must be filled up to the highest index the chosen action reads; for example
/// the 1-4AF chain reaches target[26] and 4-8 reaches target[10].
/// </summary>
public class TrapScript : MonoBehaviour {
    /// <summary>
    /// Looked up once in Start from the scene object named GamePadVibrate.
    /// </summary>
    GamePadVibrateScript gamePadVibrateScript;
    /// <summary>
    /// Compared by exact, case-sensitive string equality. Codes handled outside ActionCheck include
    /// 6-2, 6-14, 3-13, 3-19, 4-9, 4-6, 4-10, 1-3C, T-2 and the 1-4A, 1-4B, 1-4C and 1-4AF family,
    /// and the 6-13 and 6-15 springs rewrite this field to 6-1 at runtime.
    /// </summary>
    [SerializeField] string actionCode;
    [SerializeField] GameObject[] target;
    /// <summary>
    /// Public so other code can reach it: Action4_10 tests the partner pad's targetAim[0]. Slots in
    /// use: [0] press state or one-shot flag, [1] latched by the pad named Trap4-10A, [2] enables
    /// the 4-13 bounce in Update, [4] arms the 1-4AF sequence once.
    /// </summary>
    public bool[] targetAim;
    /// <summary>
    /// Tiles placed by Action3_14 and Action3_8, both taken from index 0.
    /// </summary>
    [SerializeField] TileBase[] tileBases;
    /// <summary>
    /// Step counter with per-code meaning: boss stage 0 to 3, index of the next target for
    /// Action6_12 and SpikeShow4_8, contact count for Action2_5, and an inside-trigger flag for
    /// 6-14.
    /// </summary>
    [SerializeField] int part;
    /// <summary>
    /// Float slots; ActionT_2 uses [0] as a one-shot latch (0 armed, 1 done), while the 1-4AF chain
    /// uses [0] to hold a paused vertical velocity.
    /// </summary>
    [SerializeField] float[] numberGroup;
    /// <summary>
    /// Tilemap cell anchor for 4-11, where this cell and the one below it are removed, and for 3-5
    /// and 3-6, where it is the centre of the cleared rows.
    /// </summary>
    [SerializeField] Vector3Int targetPosition;
    /// <summary>
    /// Countdown for 4-11: starting at 1 and falling 2.5 per second of scaled time, it reaches 0
    /// about 0.4 s after the trap is armed.
    /// </summary>
    float checkTime = 1;
    // Start is called before the first frame update
    void Start() {
        // For 2-7, a stored value of 2 under the key 1-2 applies the drop at load and hides
        // target[0], instead of waiting for a contact.
        if (actionCode == "2-7" && PlayerPrefs.GetInt("1-2") == 2) { Action2_7(); target[0].active = false; }
        // Requires a scene object named GamePadVibrate carrying a GamePadVibrateScript.
        gamePadVibrateScript = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
    }

    // Update is called once per frame
    void Update() {
        // part is 1 only while Nell overlaps this trigger (set in OnTriggerStay2D, cleared on
        // exit), so the clamp in Action6_14 runs only during that overlap and while target[0]'s
        // MouseScript reports isLife.
        if (actionCode == "6-14" && part == 1 && target[0].GetComponent<MouseScript>().isLife == true) { Action6_14(); }
        // Polled every frame; nothing happens until a contact runs ActionBoss1_1Active and moves
        // part from 0 to 1.
        if(actionCode == "Boss1-1") { ActionBoss1_1(); }
        // Once Action4_13 sets targetAim[2], target[4] bounces between local y -3.5 and 2.5; a new
        // 0.1 s tween starts only when local y equals an endpoint exactly, that is when the
        // previous tween has finished there.
        if (actionCode == "4-13" && targetAim[2] == true) {
            if (target[4].transform.localPosition.y == -3.5f) { target[4].transform.DOLocalMoveY(2.5f, 0.1f); }
            if (target[4].transform.localPosition.y == 2.5f) { target[4].transform.DOLocalMoveY(-3.5f, 0.1f); }
            // From the intermediate height -0.5 the piece is sent straight down to -3.5 in half
            // the time.
            if (target[4].transform.localPosition.y == -0.5f) { target[4].transform.DOLocalMoveY(-3.5f, 0.05f); }
        }
        if (actionCode == "T-2") { ActionT_2(); }
        // Counting starts only after Action4_11 sets targetAim[0]; at 60 fps checkTime loses about
        // 0.042 per frame, so about 24 frames pass before Action4_11Act clears the cells and
        // destroys this object.
        if (actionCode == "4-11") {  if (targetAim[0] == true) { checkTime -= 2.5f * Time.deltaTime; } if (checkTime <= 0) { Action4_11Act(); } }
        // Re-evaluated every frame so the conveyor follows the current state of both pads.
        if (actionCode == "4-10") { Action4_10(); }
        if (actionCode == "3-19") {
            // While target[0] is falling, at rest vertically or no longer alive, target[1] rises
            // at 10 units per second toward local y 1.5 and is snapped to 1.5 on reaching it; the
            // downward half lives in Action3_19, run from OnTriggerStay2D.
            if (target[0].GetComponent<Rigidbody2D>().velocity.y <= 0 || target[0].GetComponent<Nell_Script>().isLife == false) {
                if (target[1].transform.localPosition.y < 1.5) { target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10f); }
                else if (target[1].transform.localPosition.y >= 1.5) { target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0); target[1].transform.localPosition = new Vector3(target[1].transform.localPosition.x, 1.5f, target[1].transform.localPosition.z); }
            }
        }
        // Lifts this object at 6 units per second until world y -0.5, 0.5 or 1.5 for variants A, B
        // and C, then pins it there every frame; at 60 fps that is 0.1 per frame, so from y -3.5
        // variant A needs 30 frames.
        if (actionCode == "1-4A" || actionCode == "1-4B" || actionCode == "1-4C") {
            if (actionCode == "1-4A" && transform.position.y >= -0.5f) { transform.position = new Vector3(transform.position.x, -0.5f, transform.position.z);
            } else if (actionCode == "1-4B" && transform.position.y >= 0.5f) { transform.position = new Vector3(transform.position.x, 0.5f, transform.position.z);
            } else if (actionCode == "1-4C" && transform.position.y >= 1.5f) { transform.position = new Vector3(transform.position.x, 1.5f, transform.position.z);
            } else { transform.position = new Vector3(transform.position.x, transform.position.y + 6 * Time.deltaTime, transform.position.z); }
        }
        // targetAim[4] must start true; clearing it on the first qualifying frame stops the three
        // Invokes being scheduled again while target[0] stays at or above y 1.5.
        if(actionCode == "1-4AF" && target[0].transform.position.y >= 1.5f && targetAim[4] == true)
        {
            targetAim[4] = false;
            // Timeline from this frame: Action1_4BF at 2.5 s, Action1_4BF2 at 3.09 s, Action1_4CF
            // at 5.09 s, which schedules Action1_4DF at 5.79 s, which schedules Action1_5DF at
            // 6.59 s.
            Invoke("Action1_4BF", 2.5f);
            Invoke("Action1_4BF2", 3.09f);
            Invoke("Action1_4CF", 5.09f);
        }
    }
    /// <summary>
    /// Dispatcher for contact-driven actions; the tests are separate ifs, but actionCode holds one
    /// value, so at most one branch matches. Codes absent from this list do nothing on contact.
    /// </summary>
    void ActionCheck() {
        if (actionCode == "T-1") { ActionT_1(); }
        if (actionCode == "1-1") { Action1_1(); }
        if (actionCode == "1-2") { Action1_2(); }
        if (actionCode == "1-3") { Action1_3(); }
        if (actionCode == "1-4") { Action1_4(); }
        if (actionCode == "2-1") { Action2_1(); }
        if (actionCode == "2-2") { Action2_2(); }
        if (actionCode == "2-22") { Action2_22(); }
        if (actionCode == "2-2Combo") { Action2_2X(); }
        if (actionCode == "2-3") { Action2_3(); }
        if (actionCode == "2-4") { Action2_4(); }
        if (actionCode == "2-5") { Action2_5(); }
        if (actionCode == "2-6") { Action2_6(); }
        if (actionCode == "2-7") { Action2_7(); }
        if (actionCode == "2-8") { Action2_8(); }
        if (actionCode == "2-9") { Action2_9(); }
        if (actionCode == "2-10") { Action2_10(); }
        if (actionCode == "2-11") { Action2_11(); }
        if (actionCode == "2-X1") { Action2_X1(); }
        if (actionCode == "3-1") { Action3_1(); }
        if (actionCode == "3-2") { Action3_2(); }
        if (actionCode == "3-3") { Action3_3(); }
        if (actionCode == "3-4") { Action3_4(); }
        if (actionCode == "3-5") { Action3_5(); }
        if (actionCode == "3-6") { Action3_6(); }
        if (actionCode == "3-7") { Action3_7(); }
        if (actionCode == "3-8") { Action3_8(); }
        if (actionCode == "3-9") { Action3_9(); }
        if (actionCode == "3-10") { Action3_10(); }
        if (actionCode == "3-11") { Action3_11(); }
        if (actionCode == "3-12") { Action3_12(); }
        if (actionCode == "3-14") { Action3_14(); }
        if (actionCode == "3-15") { Action3_15(); }
        if (actionCode == "3-16") { Action3_16(); }
        if (actionCode == "3-17") { Action3_17(); }
        if (actionCode == "3-17C") { Action3_17C(); }
        if (actionCode == "3-18") { Action3_18(); }
        if (actionCode == "3-20") { Action3_20(); }
        if(actionCode == "3-21") { Action3_21(); }
        if (actionCode == "3-22") { Action3_22(); }
        if (actionCode == "4-1") { Action4_1(); }
        if (actionCode == "4-2") { Action4_2(); }
        if (actionCode == "4-3") { Action4_3(); }
        if (actionCode == "4-4") { Action4_4(); }
        if (actionCode == "4-4X") { Action4_4X(); }
        if (actionCode == "4-5") { Action4_5(); }
        if (actionCode == "4-7") { Action4_7(); }
        if (actionCode == "4-8") { Action4_8(); }
        if (actionCode == "4-10X") { Action4_10X(); }
        if (actionCode == "4-11") { Action4_11(); }
        if (actionCode == "4-12") { Action4_12(); }
        if (actionCode == "4-13") { Action4_13(); }
        // A Boss1-1 contact only arms the Update-driven sequence by moving part from 0 to 1.
        if (actionCode == "Boss1-1") { ActionBoss1_1Active(); }
        if (actionCode == "6-1") { Action6_1(); }
        if (actionCode == "6-3") { Action6_3(); }
        if (actionCode == "6-4") { Action6_4(); }
        if (actionCode == "6-5") { Action6_5(); }
        if (actionCode == "6-6") { Action6_6(); }
        if (actionCode == "6-7") { Action6_7(); }
        if (actionCode == "6-8") { Action6_8(); }
        if (actionCode == "6-9") { Action6_9(); }
        if (actionCode == "6-10") { Action6_10(); }
        if (actionCode == "6-11") { Action6_11(); }
        if (actionCode == "6-12") { Action6_12(); }
        if (actionCode == "6-13") { Action6_13(); }
        if (actionCode == "6-16") { Action6_16(); }
        if (actionCode == "6-17") { Action6_17(); }
        if (actionCode == "6-18") { Action6_18(); }
        if (actionCode == "6-19") { Action6_19(); }
        if (actionCode == "6-G1") { Action6_G1(); }
        if (actionCode == "6-G2") { Action6_G2(); }
        if (actionCode == "6-G3") { Action6_G3(); }
        if (actionCode == "6-G4") { Action6_G4(); }
    }
    /// <summary>
    /// Stage machine polled from Update: stage 1 waits for target[1], the ProCamera2DRooms holder,
    /// to be left of x 108; stage 2 waits for it to reach x 108 and for Nell in target[0] to reach
    /// x 98; stage 3 does nothing further here.
    /// </summary>
    void ActionBoss1_1()
    {
        if (target[1].transform.position.x < 108 && part == 1) {
            // Room 0 height becomes 100, and Nell walks right on a forced right input with jump
            // and move control turned off.
            target[1].GetComponent<ProCamera2DRooms>().Rooms[0].Dimensions.y = 100;
            target[0].GetComponent<Nell_Script>().isRightButtonPush = true;
            target[0].GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
            target[0].GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
            part = 2;
            target[5].active = true;
        }
        if (target[1].transform.position.x >= 108 && target[0].transform.position.x >= 98 && part == 2) {
            target[3].active = true;
            target[4].active = true;
            // The talk box is shown only while the persistent PlayerPrefs flag is unset; once set,
            // later runs call SkipBossBangTalkBoxPart1 after one second instead.
            if(PlayerPrefs.GetInt("BangTalkBoxPart1") != 1)
            {
                target[4].GetComponent<talkBoxScript>().ShowBox();
                PlayerPrefs.SetInt("BangTalkBoxPart1", 1);
            }
            else
            {
                Invoke("SkipBossBangTalkBoxPart1", 1);
            }
            part = 3;
        }
        // Runs after the stage checks in the same frame: during stages 1 and 2, Nell is held at x
        // 98 with the forced right input released.
        if (target[0].transform.position.x >= 98 && part > 0 && part < 3) {
            target[0].GetComponent<Nell_Script>().isRightButtonPush = false;
            target[0].transform.position = new Vector3(98, target[0].transform.position.y, target[0].transform.position.z);
        }
    }
    void SkipBossBangTalkBoxPart1()
    {
        // Acts only if target[6]'s actionNumber is still 0; it then sets 1, plays the two sounds
        // and returns jump and move control to Nell.
        if (target[6].GetComponent<BossBangActionScript>().actionNumber == 0)
        {
            target[6].GetComponent<BossBangActionScript>().actionNumber = 1;
            target[7].GetComponent<AudioSource>().Play();
            target[8].GetComponent<AudioSource>().Play();
            target[0].GetComponent<Nell_Script>().isCanCtrlJumpSys = true;
            target[0].GetComponent<Nell_Script>().isCanCtrlMoveSys = true;
        }
    }
    void ActionBoss1_1Active()
    {
        part = 1;
    }
    /// <summary>
    /// One-shot: sets room 0 height to 1000 and room 4 to 0, tweens target[2] to world y 4.5 over 1
    /// s, and disables this collider so further contacts do nothing.
    /// </summary>
    void Action6_3() {
        target[0].GetComponent<ProCamera2DRooms>().Rooms[0].Dimensions.y = 1000;
        target[0].GetComponent<ProCamera2DRooms>().Rooms[4].Dimensions.y = 0;
        target[1].active = true;
        target[2].transform.DOMoveY(4.5f, 1f);
        target[3].GetComponent<AudioSource>().Play();
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        target[4].active = true;
    }
    void Action6_4() {
        // The collider stays enabled, so this repeats on every contact.
        target[0].GetComponent<IsLifeCheck>().isLife = false;
        target[1].active = true;
    }
    void Action6_5() {
        try
        {
            // Acts only when the DeadStarScript reports isReady; otherwise the collider stays on
            // and the next contact tries again. Any exception inside is swallowed.
            if (target[0].GetComponent<DeadStarScript>().isReady == true)
            {
                target[0].GetComponent<DeadStarScript>().isCanShootBigLaser = 1;
                transform.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        catch { }
    }
    void Action6_6() {
        target[0].active = true;
        try
        {
            target[1].GetComponent<AudioSource>().Play();
        }
        catch { }
        GetComponent<BoxCollider2D>().enabled = false;
    }
    void Action6_7() {
        target[0].active = true;
        target[1].GetComponent<UIAlphaNellHeadCheck>().isTrueHide = true;
        GetComponent<BoxCollider2D>().enabled = false;
        // Hides the UI head for 2.1 s; Action6_7P2 clears isTrueHide again.
        Invoke("Action6_7P2", 2.1f);
        target[2].GetComponent<AudioSource>().Play();
    }
    void Action6_8() {
        target[0].active = true;
        target[1].active = true;
        // target[2] appears 2 s after target[0] and target[1].
        Invoke("Action6_8X", 2);
        target[3].GetComponent<AudioSource>().Play();
        GetComponent<BoxCollider2D>().enabled = false;
    }
    void Action6_8X() { target[2].active = true;}
    void Action6_9() {
        target[0].active = true;
        GetComponent<BoxCollider2D>().enabled = false;
    }
    void Action6_10() {
        target[0].active = true;
        target[3].active = true;
        GetComponent<BoxCollider2D>().enabled = false;
        // Clears ten cells on target[2]'s Tilemap: x 85 and 86 on row 2, x 84 to 87 on rows 1 and
        // 0, then shakes with preset 0.
        target[2].GetComponent<Tilemap>().SetTile(new Vector3Int(85, 2, 0), null);
        target[2].GetComponent<Tilemap>().SetTile(new Vector3Int(86, 2, 0), null);

        target[2].GetComponent<Tilemap>().SetTile(new Vector3Int(84, 1, 0), null);
        target[2].GetComponent<Tilemap>().SetTile(new Vector3Int(85, 1, 0), null);
        target[2].GetComponent<Tilemap>().SetTile(new Vector3Int(86, 1, 0), null);
        target[2].GetComponent<Tilemap>().SetTile(new Vector3Int(87, 1, 0), null);

        target[2].GetComponent<Tilemap>().SetTile(new Vector3Int(84, 0, 0), null);
        target[2].GetComponent<Tilemap>().SetTile(new Vector3Int(85, 0, 0), null);
        target[2].GetComponent<Tilemap>().SetTile(new Vector3Int(86, 0, 0), null);
        target[2].GetComponent<Tilemap>().SetTile(new Vector3Int(87, 0, 0), null);

        ShakePreset shakePreset = ProCamera2DShake.Instance.ShakePresets[0];
        ProCamera2DShake.Instance.Shake(shakePreset);
    }
    void Action6_11() {
        target[0].transform.DOLocalMoveY(-2.5f, 1f);
        GetComponent<BoxCollider2D>().enabled = false;
    }
    void Action6_12() {
        // Releases one target per call, indexed by part; target[5] is the sound source, so part
        // must start below 5 and target must hold at least six entries.
        target[part].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        target[part].GetComponent<Spike1_4Script>().SpikeMove = 0;
        target[part].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 1f);
        part++; GetComponent<BoxCollider2D>().enabled = false;
        target[5].GetComponent<AudioSource>().Play();
        // Self-rescheduling loop: from part 0 it handles targets 0 to 4 at 0, 0.15, 0.3, 0.45 and
        // 0.6 s, playing the sound five times; the collider disabled on the first pass stops a
        // contact from restarting it.
        if (part < 5) { Invoke("Action6_12", 0.15f); }
    }
    /// <summary>
    /// Empty: 6-13 is handled as a spring in OnTriggerEnter2D, which then rewrites the code to 6-1.
    /// </summary>
    void Action6_13() {
        
    }
    void Action6_14()
    {
        // Called every frame during the 6-14 overlap; whenever target[0] is above y 13 it is
        // snapped back to 13 and sent down at 90 units per second.
        if (target[0].transform.position.y > 13)
        {
            target[0].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            target[0].transform.position = new Vector3(target[0].transform.position.x, 13, target[0].transform.position.z);
            target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0f, -90f);
        }
    }
    void Action6_16() {
        target[0].GetComponent<Rigidbody2D>().gravityScale = 5;
        target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, -40f);
        target[1].active = true;
        target[2].GetComponent<AudioSource>().Play();
        GetComponent<BoxCollider2D>().enabled = false;
    }
    void Action6_17() {
        // target[0] drops to local y -9.75 in 0.3 s; 2 s later Action6_17X swaps it for target[2].
        target[0].transform.DOLocalMoveY(-9.75f, 0.3f);
        target[1].GetComponent<AudioSource>().Play();
        GetComponent<BoxCollider2D>().enabled = false;
        Invoke("Action6_17X", 2);
    }
    void Action6_17X() {
        // Clearing the parent before deactivating target[0] means target[2] is not hidden along
        // with it even if it was one of target[0]'s children.
        target[2].transform.parent = null;
        target[2].active = true;
        target[3].GetComponent<AudioSource>().Play();
        target[0].active = false;
        ShakePreset shakePreset = ProCamera2DShake.Instance.ShakePresets[0];
        ProCamera2DShake.Instance.Shake(shakePreset);
    }
    void Action6_18() {
        target[0].active = true;
        target[1].active = true;
        ShakePreset shakePreset = ProCamera2DShake.Instance.ShakePresets[0];
        ProCamera2DShake.Instance.Shake(shakePreset);
        // Breaks a 4 by 3 block, x 192 to 195 on rows 3, 4 and 5, twelve calls in all.
        for (int i = 0; i < 4; i++) {
            target[2].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(192+i, 5, 0));
            target[2].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(192+i, 4, 0));
            target[2].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(192+i, 3, 0));
        }
        GetComponent<BoxCollider2D>().enabled = false;
    }
    void Action6_G1() {
        // Each G variant tweens target[0] to a fixed world y, plays target[1] and destroys this
        // trap, so it fires once.
        target[0].transform.DOMoveY(2.5f, 0.6f);
        target[1].GetComponent<AudioSource>().Play();
        Destroy(gameObject);
    }
    void Action6_G2() {
        // Acts only while target[0]'s local y is below 6.5; otherwise this object survives and a
        // later contact checks again.
        if (target[0].transform.localPosition.y < 6.5f) {
            target[0].transform.DOMoveY(6.5f, 0.58f);
            target[1].GetComponent<AudioSource>().Play();
            Destroy(gameObject);
        }
    }
    void Action6_G3() {
        target[0].transform.DOMoveY(-2.75f, 0.58f);
        target[1].GetComponent<AudioSource>().Play();
        Destroy(gameObject);
    }
    void Action6_G4() {
        target[0].transform.DOMoveY(1.5f, 0.58f);
        target[1].GetComponent<AudioSource>().Play();
        Destroy(gameObject);
    }
    void Action6_19() { //機械狐手環
        // Acts only while target[1] is inactive. If using target[2] throws, a copy of target[0] is
        // spawned at this position and its GearAnim child becomes the new target[2], so later
        // calls activate that instead.
        if (target[1].active == false) {
            try { target[2].active = true;
            } catch {
                GameObject tenzhi = Instantiate(target[0], transform.position, Quaternion.identity);
                target[2] = tenzhi.transform.FindChild("GearAnim").gameObject;
            }
        }
    }
    void Action6_7P2() { target[1].GetComponent<UIAlphaNellHeadCheck>().isTrueHide = false; }
    /// <summary>
    /// Empty: the 6-1 spring bounce lives in OnTriggerEnter2D.
    /// </summary>
    void Action6_1() {
    }
    /// <summary>
    /// Empty and not reached from ActionCheck.
    /// </summary>
    void Action4_14() {

    }
    void Action4_13() { //出線隧道複開
        // The sound plays first. Inside the try, a living target[0] is released to the right at 10
        // units per second with actionNumber 1012, and target[3] and target[5] are hidden; a
        // failure there still lets the tweens below run.
        target[6].GetComponent<AudioSource>().Play();
        try {
            if (target[0].GetComponent<MouseScript>().isLife) {
                target[0].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
                target[0].GetComponent<MouseScript>().isCanMove = true;
                target[0].GetComponent<MouseScript>().isAttract = true;
                target[0].GetComponent<MouseScript>().actionNumber = 1012;
                target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(10, 0);
            }
            target[3].active = false;
            target[5].active = false;
        } catch { }

        // Both pieces move in 0.2 s: target[1] to world y -2.5, target[2] to world y 5.5.
        target[1].transform.DOMoveY(-2.5f, 0.2f);
        target[2].transform.DOMoveY(5.5f, 0.2f);
        // Arming targetAim[2] starts the target[4] bounce in Update, but only while target[0] is
        // alive.
        if (target[0].GetComponent<MouseScript>().isLife) {
            targetAim[2] = true;
        }
    }
    void Action4_12() {
        // One-shot, because the first run activates target[0] and this guard then fails.
        if (target[0].active == false) {
            target[0].active = true;
            target[1].active = true;
            target[3].active = false;
            target[4].active = true;
            // Random.Range with int bounds excludes the upper bound, so any preset from index 0 to
            // Count-1 can be picked.
            ShakePreset shakePreset = ProCamera2DShake.Instance.ShakePresets[Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)];
            ProCamera2DShake.Instance.Shake(shakePreset);
        }
    }
    void Action4_11Act() {
        // Removes the anchor cell and the one directly below it, then destroys this trap, which
        // also ends the countdown in Update.
        target[0].GetComponent<TilemapScript>().RemoveCellAll(targetPosition);
        target[0].GetComponent<TilemapScript>().RemoveCellAll(new Vector3Int(targetPosition.x, targetPosition.y - 1, targetPosition.z));
        Destroy(gameObject);
    }
    void Action4_11() {
        // The first contact arms the countdown and disables the collider; the flag check makes
        // repeat calls do nothing.
        if (targetAim[0] == false) { targetAim[0] = true; GetComponent<BoxCollider2D>().enabled = false; }
    }
    /// <summary>
    /// Press and release for a 4-10 pad, called from trigger stay and exit; targetAim[0] is the
    /// pressed state read by this pad and by its partner.
    /// </summary>
    void Action4_10_A() { target[0].GetComponent<Animator>().Play("Footboard(Active)"); targetAim[0] = true; }
    void Action4_10_B() { target[0].GetComponent<Animator>().Play("Footboard"); targetAim[0] = false; }
    void Action4_10() {
        // Needs both this pad and the partner TrapScript in target[2] pressed; then target[5] and
        // target[6] swap visibility, the conveyor in target[3] runs right and its collider widens
        // from 12 to 13 units.
        if (targetAim[0] == true && target[2].GetComponent<TrapScript>().targetAim[0] == true) {
            target[5].active = false;
            target[6].active = true;
            target[3].GetComponent<ConveyorScript>().isLeft = false;
            target[3].GetComponent<BoxCollider2D>().size = new Vector2(13, 1);
            // Only the pad named Trap4-10A latches targetAim[1], and this method never clears it.
            if (transform.name == "Trap4-10A") { targetAim[1] = true; }
        } else {
            // Any frame with either pad up restores the leftward conveyor, the 12-unit collider
            // and the original visibility.
            target[5].active = true;
            target[6].active = false;
            target[3].GetComponent<ConveyorScript>().isLeft = true;
            target[3].GetComponent<BoxCollider2D>().size = new Vector2(12, 1);
        }
    }
    void Action4_10X() {
        // Tweens target[0] to y -2.5 over 1 s and destroys this trap, so it fires once.
        target[0].transform.DOMoveY(-2.5f, 1);
        Destroy(gameObject);
    }
    void Action4_9_A() {
        // Called every stay frame; the sound plays only on the frame target[1] goes from active to
        // inactive.
        if (target[1].active == true) { target[2].GetComponent<AudioSource>().Play(); }
        target[1].active = false;
        target[0].GetComponent<Animator>().Play("Footboard(Active)");
    }
    void Action4_9_B() {
        // On exit target[1] returns and the pad goes back to its idle animation.
        target[1].active = true;
        target[0].GetComponent<Animator>().Play("Footboard");
    }
    void Action4_8() { //追擊尖刺
        target[10].GetComponent<AudioSource>().Play();
        // The flash plays first and SpikeShow4_8 starts 0.5 s later; target[10] is the sound
        // source.
        target[0].GetComponent<Animator>().Play("Footboard(Flash)");
        Invoke("SpikeShow4_8", 0.5f);
        GetComponent<BoxCollider2D>().enabled = false;
    }
    void SpikeShow4_8() {
        // Reveals target[part] and reschedules every 0.1 s while part is below 10, so from part 0
        // targets 0 to 9 appear between 0.5 and 1.4 s after the contact.
        target[part].active = true;
        part++;
        if (part < 10) { Invoke("SpikeShow4_8", 0.1f); }
    }
    void Action4_7() { //收尾追擊砲Rotate
        target[0].active = true;
        target[1].GetComponent<SpriteRenderer>().sortingOrder = 61;
        target[1].GetComponent<BoxCollider2D>().enabled = true;
        target[1].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX;
        // target[1] turns to -30 degrees over 1 s at a constant rate while a single upward force
        // of 40 is applied; its X position is frozen, so it moves only vertically.
        target[1].transform.DORotate(new Vector3(0, 0, -30), 1f).SetEase(Ease.Linear);
        target[1].GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 40));
        GetComponent<BoxCollider2D>().enabled = false;
    }
    void Action4_6() { //動態難題_tween
        // Reached from OnTriggerStay2D only once target[1]'s MouseScript has isShoot set;
        // disabling the collider stops the stay callbacks that would repeat the tween.
        target[0].transform.DOMoveY(2, 1f).SetEase(Ease.Linear);
        GetComponent<BoxCollider2D>().enabled = false;
    }
    void Action4_5() {
        // Freezing X and rotation and zeroing velocity before one force of -1000 starts target[0]
        // from rest straight down; Action4_4 is the upward counterpart without the freeze.
        target[0].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        target[0].GetComponent<Rigidbody2D>().AddForce(new Vector2(0, -1000));
        Destroy(gameObject);
    }
    void Action4_4() {
        target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        target[0].GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1000));
        Destroy(gameObject);
    }
    void Action4_4X() {
        // Clears cell (43,-6) and takes jump and move control from Nell in target[1]; this method
        // does not give it back.
        target[0].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(43, -6, 0), null);
        target[1].GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
        target[1].GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
        Destroy(gameObject);
    }
    void Action4_3() {
        // Enables the SpikeGroup4_4Script component on target[0] rather than activating the
        // object.
        target[0].GetComponent<SpikeGroup4_4Script>().enabled = true;
        target[1].GetComponent<AudioSource>().Play();
        Destroy(gameObject);
    }
    void Action4_2() {
        // Releases target[0] to target[5]: constraints become rotation-only, dropping any position
        // freeze, and SpikeMove is set to 0. Destruction waits 0.5 s, so contacts in that window
        // run the loop again.
        for (int i = 0; i < 6; i++) { target[i].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation; target[i].GetComponent<Spike1_4Script>().SpikeMove = 0; }
        Destroy(gameObject, 0.5f);
    }
    void Action4_1() { //蛙診繩
        // Spring launch: Nell loses control and its own BoxCollider2D, is limited to vertical
        // motion and sent up at 40; the spring animation on target[2] is optional.
        target[0].active = true;
        target[1].GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
        target[1].GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
        target[1].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        target[1].GetComponent<BoxCollider2D>().enabled = false;
        target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 40);
        try { target[2].GetComponent<Animator>().Play("springMove"); } catch { }
        target[3].GetComponent<AudioSource>().Play();
    }
    void Action3_22() {
        // Collapses room 4 to height 0, sets rooms 0, 1, 2, 3 and 5 to 100, and turns horizontal
        // following back on.
        target[0].GetComponent<ProCamera2DRooms>().Rooms[4].Dimensions.y = 0;
        target[0].GetComponent<ProCamera2DRooms>().Rooms[5].Dimensions.y = 100;
        target[0].GetComponent<ProCamera2DRooms>().Rooms[3].Dimensions.y = 100;
        target[0].GetComponent<ProCamera2DRooms>().Rooms[2].Dimensions.y = 100;
        target[0].GetComponent<ProCamera2DRooms>().Rooms[1].Dimensions.y = 100;
        target[0].GetComponent<ProCamera2DRooms>().Rooms[0].Dimensions.y = 100;
        target[0].GetComponent<ProCamera2D>().FollowHorizontal = true;
        Destroy(gameObject);
    }
    void Action3_21() {
        target[0].GetComponent<Rigidbody2D>().gravityScale = 10;
        target[1].active = true;
        Destroy(gameObject);
    }
    void Action3_20() {
        try
        {
            target[0].GetComponent<Cloud1_320Script>().isDrop = true;
            target[1].active = false;
        }
        catch { }
    }
    void Action3_19() {
        // Stay-driven mirror of the 3-19 block in Update: while Nell rises faster than 0.5 with
        // targetAim[0] set and is alive, target[1] sinks at 10 toward local y -2 and is pinned
        // there; when Nell falls or is at rest vertically, it climbs back to 1.5.
        if (target[0].GetComponent<Rigidbody2D>().velocity.y > 0.5f && target[0].GetComponent<Nell_Script>().isLife == true && targetAim[0] == true) {
            if (target[1].transform.localPosition.y > -2) {
                target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, -10f);
            } else { target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0); target[1].transform.localPosition = new Vector3(target[1].transform.localPosition.x, -2, target[1].transform.localPosition.z); }
        }
        else if (target[0].GetComponent<Rigidbody2D>().velocity.y <= 0) {
            if (target[1].transform.localPosition.y < 1.5) {
                target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10f);
            }
            else if (target[1].transform.localPosition.y >= 1.5) {
                target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0); target[1].transform.localPosition = new Vector3(target[1].transform.localPosition.x, 1.5f, target[1].transform.localPosition.z);
            }
        }
    }
    void Action3_18() {
        // Forces Nell right: x tweens to 240 in 0.5 s, vertical velocity becomes 20 with
        // horizontal kept, and a held right input replaces any left input.
        target[0].active = true;
        target[0].GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
        target[0].GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
        target[1].GetComponent<Animator>().Play("springMove");
        target[0].transform.DOMoveX(240, 0.5f);
        target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(target[0].GetComponent<Rigidbody2D>().velocity.x, 20);
        target[0].GetComponent<Nell_Script>().isLeftButtonPush = false;
        target[0].GetComponent<Nell_Script>().isRightButtonPush = true;
        target[2].GetComponent<AudioSource>().Play();
    }
    void Action3_17C() {
        // Like 3-17 but launches at 200, destroys Nell's missSound object and shows target[2]; 3 s
        // later Action3_17CNext sets isLife false on Nell's IsLifeCheck.
        target[0].active = true;
        target[1].GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
        target[1].GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
        target[1].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        target[1].GetComponent<BoxCollider2D>().enabled = false;
        target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 200);
        try { target[2].GetComponent<Animator>().Play("springMove"); } catch { }
        Destroy(target[1].GetComponent<Nell_Script>().missSound);
        target[2].active = true;
        target[3].GetComponent<AudioSource>().Play();
        Invoke("Action3_17CNext", 3);
    }
    void Action3_17CNext() { target[1].GetComponent<Nell_Script>().lifeCheck.GetComponent<IsLifeCheck>().isLife = false; }
    void Action3_17() { //機械彈跳
        target[0].active = true;
        target[1].GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
        target[1].GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
        target[1].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        target[1].GetComponent<BoxCollider2D>().enabled = false;
        target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 40);
        try { target[2].GetComponent<Animator>().Play("springMove"); } catch { }
        // The Trap1718Check flag on target[3] is optional; a failure there is swallowed.
        try { target[3].GetComponent<Trap1718Check>().isActive = true; } catch { }
        target[4].GetComponent<AudioSource>().Play();
    }
    void Action3_16() {
        // Ends the 3-15 run: move control returns, Nell's horizontal velocity is zeroed with
        // vertical kept, moveSpeedForce goes back to 1, and target[2] is pushed right at 30.
        target[0].active = false;
        target[1].GetComponent<Nell_Script>().isCanCtrlMoveSys = true;
        target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, target[1].GetComponent<Rigidbody2D>().velocity.y);
        target[1].GetComponent<Nell_Script>().moveSpeedForce = 1;
        target[2].GetComponent<Rigidbody2D>().velocity = new Vector2(30, target[2].GetComponent<Rigidbody2D>().velocity.y);
        Destroy(gameObject);
    }
    void Action3_15() {
        // Starts a forced run to the right at 16 with moveSpeedForce 2.5 and move control off, and
        // turns on CameraFollow's isSlideX; Action3_16 undoes the speed and control changes.
        target[0].GetComponent<Animator>().Play("springMove");
        target[1].GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
        target[1].GetComponent<Nell_Script>().isLeftButtonPush = false;
        target[1].GetComponent<Nell_Script>().isRightButtonPush = true;
        target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(16, target[1].GetComponent<Rigidbody2D>().velocity.y);
        target[1].GetComponent<Nell_Script>().moveSpeedForce = 2.5f;
        target[2].active = true;
        target[3].GetComponent<CameraFollow>().isSlideX = true;
        target[4].GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Places tileBases[0] at cell (186,4), then shows target[1], turns it 50 degrees and drops it
    /// at 20 units per second.
    /// </summary>
    void Action3_14() { target[0].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(186, 4, 0), tileBases[0]); target[1].active = true; target[1].transform.Rotate(new Vector3(0, 0, 50)); target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, -20); }
    void Action3_13() { //繩索穿牆相機
        try {
            // Runs every stay frame: the camera bound x jumps to at least 166.285, then grows by
            // 10 per second while under 182.6, so the sweep takes about 1.6 s of overlap and can
            // pass 182.6 by one frame's step.
            if (target[0].GetComponent<CameraFollow>().mixXAndY.x < 166.285f) {
                target[0].GetComponent<CameraFollow>().mixXAndY = new Vector2(166.285f, target[0].GetComponent<CameraFollow>().mixXAndY.y);
            }
            if (target[0].GetComponent<CameraFollow>().mixXAndY.x < 182.6f) {
                target[0].GetComponent<CameraFollow>().mixXAndY = new Vector2(target[0].GetComponent<CameraFollow>().mixXAndY.x + 10 * Time.deltaTime, target[0].GetComponent<CameraFollow>().mixXAndY.y);
            }
        } catch { }
    }
    void Action3_12() {
        // Velocity is assigned outright, so any earlier motion is discarded and target[0] rises at
        // 15 before this trap is destroyed.
        try {target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);  target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 15); target[1].GetComponent<AudioSource>().Play(); Destroy(gameObject); } catch { }
    }
    void Action3_11() {
        // Wakes the bird in target[0] at y 5.27 and shows target[1]; every step shares one try, so
        // the destroy happens only if all earlier steps succeed.
        try {target[0].GetComponent<BirdScript>().isActive = true;  target[0].transform.position = new Vector3(target[0].transform.position.x, 5.27f , target[0].transform.position.z); 
            target[1].active = true;
            Destroy(gameObject);
        } catch { }
    }
    void Action3_10() {
        target[0].GetComponent<SwitchBaseTrap1_3>().actionMode = 1;
        target[1].active = true;
    }
    void Action3_9() {
        iTween.MoveTo(target[0], iTween.Hash("x", 142.5f, "time", 0.23f, "easetype", "Linear"));
    }
    void Action3_8() {
        // Reads the target array of the partner TrapScript in target[2]; private fields are
        // reachable across instances of the same class. Acts only while that partner's target[0]
        // is inactive.
        if (target[2].GetComponent<TrapScript>().target[0].active == false) {
            target[0].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(128, -7, 0), tileBases[0]);
            target[1].active = true;
        }
    }
    void Action3_7() {
        try {
            // target[0] is optional here; target[1] is not.
            target[0].active = true;
        } catch { }
        target[1].active = true;
    }
    void Action3_6() { //無限追擊彈Up 
        // Clears the anchor cell on the tilemaps in target[0] and target[4], plus cells 2 and 4 to
        // either side on target[4].
        target[0].GetComponent<TilemapScript>().tilemap.SetTile(targetPosition, null);
        target[4].GetComponent<TilemapScript>().tilemap.SetTile(targetPosition, null);
        target[4].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x - 2, targetPosition.y, targetPosition.z), null);
        target[4].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x - 4, targetPosition.y, targetPosition.z), null);
        target[4].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x + 2, targetPosition.y, targetPosition.z), null);
        target[4].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x + 4, targetPosition.y, targetPosition.z), null);
        target[1].active = true;
        target[2].active = true;
        target[3].active = true;
        target[6].active = true;
        try {
            // On target[5] the row below the anchor is cleared from x-4 to x+5 and the row two
            // below from x-3 to x+4; this block is optional and stops at its first failure.
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x+1, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x+1, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x+2, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x+2, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x+3, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x+3, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x+4, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x+4, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x+5, targetPosition.y - 1, targetPosition.z), null);
            
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x-1, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x-1, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x-2, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x-2, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x-3, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x-3, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x-4, targetPosition.y - 1, targetPosition.z), null);
        } catch { }
    }
    void Action3_5() { //追擊彈Left
        target[0].GetComponent<TilemapScript>().tilemap.SetTile(targetPosition, null);
        target[4].GetComponent<TilemapScript>().tilemap.SetTile(targetPosition, null);
        target[4].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x - 2, targetPosition.y, targetPosition.z), null);
        target[4].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x - 4, targetPosition.y, targetPosition.z), null);
        target[4].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x + 2, targetPosition.y, targetPosition.z), null);
        target[4].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x + 4, targetPosition.y, targetPosition.z), null);
        target[1].active = true;
        target[2].active = true;
        target[3].active = true;
        try {
            // Same pattern as Action3_6 but one cell narrower on the right: x-4 to x+4 on the row
            // below, x-3 to x+3 on the row two below, and no target[6].
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x + 1, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x + 1, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x + 2, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x + 2, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x + 3, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x + 3, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x + 4, targetPosition.y - 1, targetPosition.z), null);

            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x - 1, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x - 1, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x - 2, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x - 2, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x - 3, targetPosition.y - 1, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x - 3, targetPosition.y - 2, targetPosition.z), null);
            target[5].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(targetPosition.x - 4, targetPosition.y - 1, targetPosition.z), null);
        }
        catch { }
    }
    void Action3_4() { target[0].GetComponent<TreeFellScript1_3>().isFell = true; target[1].GetComponent<AudioSource>().Play(); Destroy(gameObject); }
    void Action3_3() {
        // Velocity is assigned outright, so target[0] rises at 15 regardless of earlier motion.
        target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 15);
        target[1].GetComponent<AudioSource>().Play(); Destroy(gameObject);
    }
    void Action3_2() {
        try { target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0); target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, -12); target[1].GetComponent<AudioSource>().Play(); Destroy(gameObject); } catch { }
    }
    void Action3_1() { //電梯
        // Shows target[0] and sends target[1] straight down at 50 with X and rotation frozen.
        target[0].active = true;
        target[1].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, -50);
    }
    void Action2_X1() {
        target[0].transform.DOMoveY(-1.5f, 1f);
        transform.GetComponent<BoxCollider>().enabled = false;
    }
    void Action2_11() {
        target[1].active = true;
        target[9].active = true;
        target[8].active = true;
        target[7].active = true;
        target[6].active = true;
        // target[2] to target[5] converge on target[0]'s position, read once here, while shrinking
        // to scale 0 over 2 s.
        Hashtable args = new Hashtable();
        args.Add("x", target[0].transform.position.x);
        args.Add("y", target[0].transform.position.y);
        args.Add("z", target[0].transform.position.z);
        args.Add("time", 2);
        iTween.MoveTo(target[2], args);
        iTween.MoveTo(target[3], args);
        iTween.MoveTo(target[4], args);
        iTween.MoveTo(target[5], args);
        Hashtable args2 = new Hashtable();
        args2.Add("x", 0);
        args2.Add("y", 0);
        args2.Add("z", 0);
        args2.Add("time", 2);
        iTween.ScaleTo(target[2], args2);
        iTween.ScaleTo(target[3], args2);
        iTween.ScaleTo(target[4], args2);
        iTween.ScaleTo(target[5], args2);
        target[0].GetComponent<CloudBig1_2Script>().enabled = true;
        // Deactivating this object after starting the tweens stops further contacts, while the
        // tweens run on the targets.
        gameObject.active = false;
    }
    void Action2_10() {
        // RemoveCellAll on three cells: (42,-6), (43,-6) and (42,-7).
        target[0].GetComponent<TilemapScript>().RemoveCellAll(new Vector3Int(42,-6,0));
        target[0].GetComponent<TilemapScript>().RemoveCellAll(new Vector3Int(43,-6,0));
        target[0].GetComponent<TilemapScript>().RemoveCellAll(new Vector3Int(42,-7,0));
        gameObject.active = false;
        target[1].transform.DOMoveY(11.5f, 1f);
    }
    void Action2_9() {
        target[0].GetComponent<Animator>().Play("Cloud2Idle");
        target[0].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        target[1].active = true;
        target[2].active = true;
        gameObject.active = false;
    }
    void Action2_8() {
        target[0].GetComponent<Animator>().Play("Cloud1Attack");
        target[0].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        target[0].GetComponent<rigidbodyMoveScript>().isRight = true;
        target[1].active = true;
    }
    void Action2_7() {
        target[0].GetComponent<GridDropScript>().isDrop = true;
    }
    void Action2_6() {
        target[0].active = true;
    }
    void Action2_5() {
        // part counts contacts: the first two zero target[1]'s velocity and push it toward
        // target[0]'s side, with (300, 700) then (200, 500), x negated when target[0] is left.
        // With target[0] at x 10 and target[1] at x 5 the first push is (300, 700). Later contacts
        // only increase part.
        if(part < 2) { target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0); }
        if(target[0].transform.position.x >= target[1].transform.position.x) {
            if (part == 0) { target[1].GetComponent<Rigidbody2D>().AddForce( new Vector2(300, 700)); }
            else if(part == 1) { target[1].GetComponent<Rigidbody2D>().AddForce( new Vector2(200, 500)); }
        } else if(target[0].transform.position.x < target[1].transform.position.x) {
            if (part == 0) { target[1].GetComponent<Rigidbody2D>().AddForce( new Vector2(-300, 700)); }
            else if (part == 1) { target[1].GetComponent<Rigidbody2D>().AddForce( new Vector2(-200, 500)); }
        }
        part++;
    }
    void Action2_4() {
        target[0].GetComponent<SignsAttaclScript>().isActive = true;
        target[1].active = true;
        target[2].active = true;
    }
    void Action2_3() {
        try {
            target[0].GetComponent<MouseScript>().isActive = true;
            gameObject.active = false;
        } catch { }
    }
    void Action2_2X() {
        // Activates five bodies and fans them out, all at upward 30 with horizontal -20, -10, 0,
        // 10 and 20; target[5] is only activated.
        target[0].active = true;
        target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(-20, 30);
        target[1].active = true;
        target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(-10, 30);
        target[2].active = true;
        target[2].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 30);
        target[3].active = true;
        target[3].GetComponent<Rigidbody2D>().velocity = new Vector2(10, 30);
        target[4].active = true;
        target[4].GetComponent<Rigidbody2D>().velocity = new Vector2(20, 30);
        target[5].active = true;
    }
    void Action2_22() {
        target[0].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        target[0].GetComponent<Animator>().Play("Cloud2Attack");
    }
    void Action2_2() {
        target[0].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        target[0].GetComponent<Animator>().Play("Cloud1Attack");
    }
    void Action2_1() {
        target[0].active = true;
    }
    void Action1_4() {
        target[0].active = true;
        target[2].active = false;
        target[1].active = true;
    }
    void Action1_4BF()
    {
        // Step at 2.5 s: target[9] appears, grows to scale 2 over 0.6 s and rises at 25.
        target[10].active = true;
        target[9].active = true;
        target[9].transform.DOScale(new Vector3(2, 2, 2), 0.6f).SetEase(Ease.Linear);
        target[9].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 25f);
    }
    void Action1_4BF2()
    {
        // Step at 3.09 s: target[9]'s vertical velocity is saved before freezing it so the step at
        // 5.09 s can resume it, and Nell in target[12] is frozen with all input cleared.
        numberGroup[0] = target[9].GetComponent<Rigidbody2D>().velocity.y;
        target[9].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
        target[23].active = true;
        target[24].active = true;
        target[20].GetComponent<AudioSource>().Play();
        target[11].active = true;
        target[13].active = false;
        target[25].active = true;
        target[12].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
        target[12].GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
        target[12].GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
        target[12].GetComponent<Nell_Script>().isLeftButtonPush = false;
        target[12].GetComponent<Nell_Script>().isRightButtonPush = false;
    }
    void Action1_4CF()
    {
        // Step at 5.09 s: target[9] unfreezes with the saved velocity and grows to scale 8 over
        // 2.3 s, helpers are hidden, cells x 212 to 213 on row 2 and x 210 to 215 on row -2 are
        // cleared, and target[16] appears.
        target[9].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        target[9].GetComponent<Rigidbody2D>().velocity = new Vector2(0, numberGroup[0]);
        target[9].transform.DOScale(new Vector3(8, 8, 8), 2.3f).SetEase(Ease.Linear);
        target[25].active = false;
        target[13].active = false;
        target[14].active = false;
        target[18].active = false;
        target[19].active = false;
        target[23].active = false;
        target[24].active = false;
        target[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(212, 2, 0), null);
        target[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(213, 2, 0), null);

        target[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(210, -2, 0), null);
        target[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(211, -2, 0), null);
        target[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(212, -2, 0), null);
        target[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(213, -2, 0), null);
        target[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(214, -2, 0), null);
        target[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(215, -2, 0), null);

        target[16].active = true;
        // target[15] tweens to 3 above target[16]'s position as read at this moment.
        target[15].transform.DOMoveY(target[16].transform.position.y + 3, 0.7f);
        target[16].transform.DOScale(new Vector3(2, 2, 2), 0.7f).SetEase(Ease.Linear);
        Invoke("Action1_4DF", 0.7f);
        target[22].GetComponent<AudioSource>().Play();
    }
    void Action1_4DF()
    {
        // Step at 5.79 s: target[17] replaces target[16] and falls to y -16 over 2 s after a 0.5 s
        // delay; 0.8 s later Action1_5DF sets isLife false on Nell's IsLifeCheck and shows
        // target[26].
        target[16].active = false;
        target[17].active = true;
        target[21].GetComponent<AudioSource>().Play();
        target[17].transform.DOMoveY(-16, 2f).SetDelay(0.5f).SetEase(Ease.InOutQuint);
        Invoke("Action1_5DF", 0.8f);
        
    }
    void Action1_5DF()
    {
        target[12].GetComponent<Nell_Script>().lifeCheck.GetComponent<IsLifeCheck>().isLife = false;
        target[26].active = true;
    }
    /// <summary>
    /// Paired with Action1_3C2 through trigger stay and exit, so target[0] shows only while the
    /// PlayerHurtZone overlaps.
    /// </summary>
    void Action1_3C1() {
        target[0].active = true;
    }
    void Action1_3C2() {
        target[0].active = false;
    }
    void Action1_3() {
        // The outer try stops at the first failing target; the inner try lets a failed target[3]
        // tween pass silently.
        try {
            target[0].active = true;
            target[1].active = true;
            target[2].active = true;
            try {
                target[3].transform.DOMoveY(-3.5f, 0.2f);
            }
            catch { }
        }
        catch { }
    }
    void Action1_2() {
        // Spawns two copies of target[0] four units apart at y -11, each with actionNumber 1001,
        // then destroys this trap so the spawn happens once.
        MouseScript leftMouse = Instantiate(target[0], new Vector3(142, -11, 0), Quaternion.identity).GetComponent<MouseScript>();
        leftMouse.actionNumber = 1001;
        MouseScript rightMouse = Instantiate(target[0], new Vector3(146, -11, 0), Quaternion.identity).GetComponent<MouseScript>();
        rightMouse.actionNumber = 1001;
        Destroy(gameObject);
    }
    void Action1_1() {
        // Sets specialCubeRecover[0] on the TilemapScript and clears seven cells, x 129 to 135 on
        // row -1.
        target[2].GetComponent<BoxCollider2D>().enabled = true;
        target[1].active = true;
        target[0].GetComponent<TilemapScript>().specialCubeRecover[0] = true;
        target[0].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(129, -1, 0), null);
        target[0].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(130, -1, 0), null);
        target[0].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(131, -1, 0), null);
        target[0].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(132, -1, 0), null);
        target[0].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(133, -1, 0), null);
        target[0].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(134, -1, 0), null);
        target[0].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(135, -1, 0), null);
        Destroy(gameObject);
    }
    void ActionT_2() {
        // Polled from Update and latched by numberGroup[0]: once target[0] is at y -0.2 or below,
        // target[0] moves 5 right turning to -180 degrees and target[1] moves 5 left turning to
        // 180, both over 2 s with upward speed 5.
        if (target[0].transform.position.y <= -0.2f && numberGroup[0] == 0) {
            numberGroup[0] = 1;
            target[0].transform.DOMoveX((target[0].transform.position.x + 5), 2f).SetEase(Ease.InQuad);
            target[0].transform.DORotate(new Vector3(0, 0, -180f), 2f);
            target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 5f);
            target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 5f);
            target[1].transform.DOMoveX((target[1].transform.position.x - 5), 2f).SetEase(Ease.InQuad);
            target[1].transform.DORotate(new Vector3(0, 0, 180f), 2);
            target[4].active = false;
        }
    }
    void ActionT_1() {
        // Replaces target[0] with the scene object named Nell, so the Inspector value in that slot
        // is not used by this action.
        target[0] = GameObject.Find("Nell");
        target[0].GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
        target[0].GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
        target[0].GetComponent<Nell_Script>().isMove = false;
        target[0].GetComponent<Nell_Script>().isRightButtonPush = false;
        // The tweens run together: x reaches 83.48998 in 1 s while y rises to 2 in 0.5 s and,
        // after a 0.5 s delay, falls to -1.16, giving a hop.
        target[0].transform.DOMoveX(83.48998f, 1).SetEase(Ease.Linear);
        target[0].transform.DOMoveY(2, 0.5f).SetEase(Ease.OutCubic);
        target[0].transform.DOMoveY(-1.16f, 0.5f).SetEase(Ease.InCubic).SetDelay(0.5f);
        // The Animation child is swapped for the Nell_pia child, kept in target[1] for the next
        // step.
        target[0].transform.Find("Animation").gameObject.active = false;
        target[1] = target[0].transform.Find("Nell_pia").gameObject;
        target[1].active = true;
        target[3].GetComponent<AudioSource>().Play();
        target[4].GetComponent<AudioSource>().Play();
        // Chain: ActionT_1P2 at 1 s, ActionT_1P3 at 1.5 s, ActionT_1P4 at 1.7 s.
        Invoke("ActionT_1P2", 1);
        
    }
    void ActionT_1P2() {
        // Freezes Nell in place with horizontal velocity zeroed and swaps Nell_pia for the
        // Nell-Duck child, kept in target[2].
        target[0].GetComponent<Nell_Script>().isCanCtrlMove = false;
        target[0].GetComponent<Nell_Script>().isMove = false;
        target[0].GetComponent<Nell_Script>().isRightButtonPush = false;
        target[0].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
        target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, target[0].GetComponent<Rigidbody2D>().velocity.y); 
        target[1].active = false;
        target[2] = target[0].transform.Find("Nell-Duck").gameObject;
        target[2].active = true;
        Invoke("ActionT_1P3", 0.5f);
    }
    void ActionT_1P3() {
        // Restores rotation-only constraints and the Animation child; jump and move control return
        // 0.2 s later in ActionT_1P4.
        target[0].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        target[2].active = false;
        target[0].transform.Find("Animation").gameObject.active = true;
        Invoke("ActionT_1P4", 0.2f);
    }
    void ActionT_1P4() {
        target[0].GetComponent<Nell_Script>().isCanCtrlMoveSys = true;
        target[0].GetComponent<Nell_Script>().isCanCtrlJumpSys = true;
    }
    /// <summary>
    /// Only these three collider names reach ActionCheck; a collider has one name, so at most one
    /// of the calls runs per contact.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision) {
        if(collision.transform.name == "PlayerHurtZone") {
            ActionCheck();
        }
        if (collision.transform.name == "Combo") { ActionCheck(); }
        if (collision.transform.name == "KeyMouse") { ActionCheck(); }
        // Spring for 6-1, 6-13 and 6-15, hit by Nell or anything tagged Mouse: the animation
        // restarts from time 0, the contacting object is kept in target[1] and launched straight
        // up at 100 with X locked.
        if (collision.transform.name == "Nell" || collision.transform.tag == "Mouse") {
            if(actionCode == "6-1" || actionCode == "6-13" || actionCode == "6-15"){
                target[0].GetComponent<Animator>().Play("springMove", 0, 0);
                target[1] = collision.gameObject;
                target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 100);
                target[1].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                target[2].GetComponent<AudioSource>().Play();
                // Only Nell has jump and move control disabled.
                if (collision.transform.name == "Nell") { 
                    collision.GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
                    collision.GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
                }
                // 6-13 also disables the launched object's BoxCollider2D; 6-13 and 6-15 both show
                // target[3] once and then become plain 6-1 springs.
                if (actionCode == "6-13") {
                    target[1].GetComponent<BoxCollider2D>().enabled = false;
                    target[3].active = true;
                    actionCode = "6-1";
                }
                if (actionCode == "6-15") {
                    target[3].active = true;
                    actionCode = "6-1";
                }
            }
        }
        if (collision.transform.name == "Nell" || collision.transform.tag == "Mouse") {
            // 6-2 moves the contacting object to y 9999, z 9999 and freezes it; a Mouse-tagged
            // object is then destroyed, while for Nell target[3] is shown.
            if (actionCode == "6-2") {
                collision.transform.position = new Vector3(collision.transform.position.x, 9999, 9999);
                collision.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
                if (collision.transform.tag == "Mouse") { Destroy(collision.gameObject); }
                if (collision.transform.name == "Nell") {
                    target[3].active = true;
                }
            }
        }
    }
    /// <summary>
    /// Same three names as the trigger path, for non-trigger contacts.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision) {
        if (collision.transform.name == "PlayerHurtZone") { ActionCheck(); }
        if (collision.transform.name == "Combo") { ActionCheck(); }
        if (collision.transform.name == "KeyMouse") { ActionCheck(); }
    }
    /// <summary>
    /// Runs every physics step while overlapping, so each action here must tolerate being repeated.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision) {
        if (collision.transform.name == "PlayerHurtZone" && actionCode == "1-3C") { Action1_3C1(); }
        if (collision.transform.name == "PlayerHurtZone" && actionCode == "3-13") { Action3_13(); }
        if (collision.transform.name == "PlayerHurtZone") { 
            if (actionCode == "3-19") { Action3_19(); }
            if (actionCode == "4-9") { Action4_9_A(); }
        }
        // For 6-14, part records Nell's presence for Update; OnTriggerExit2D sets it back to 0.
        if(collision.transform.name == "Nell" && actionCode == "6-14") { part = 1; }
        if (collision.transform.name == "PlayerHurtZone"
            || collision.transform.name == "MouseHurtArea")
        {
            if (actionCode == "4-10") {
                // The press sound plays only when the PlayerHurtZone, not a MouseHurtArea, presses
                // a pad that is not yet pressed.
                if (targetAim[0] == false && collision.transform.name == "PlayerHurtZone")
                {
                    target[7].GetComponent<AudioSource>().Play();
                }
                Action4_10_A();
            }
        }
        // The name check comes first, so only the PlayerHurtZone reaches target[1]; the try keeps
        // a target[1] without a MouseScript from throwing out of this handler.
        try { if (collision.transform.name == "PlayerHurtZone" && target[1].GetComponent<MouseScript>().isShoot == true && actionCode == "4-6") { Action4_6(); } } catch { }
        // Runs once, because hiding target[2] ends the condition: target[0] loses its constraints,
        // target[1] gets gravity 2 and a small downward push, both sprites show, and the resulting
        // drop lets ActionT_2 fire in Update.
        if (collision.transform.name == "PlayerHurtZone" && actionCode == "T-2" && target[2].active == true) {
            target[0].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
            target[1].GetComponent<Rigidbody2D>().gravityScale = 2;
            target[1].GetComponent<Rigidbody2D>().velocity = new Vector2(0, -0.1f);
            target[0].GetComponent<SpriteRenderer>().enabled = true;
            target[1].GetComponent<SpriteRenderer>().enabled = true;
            target[2].active = false;
            target[3].active = false;
            target[5].GetComponent<AudioSource>().Play();
        }
    }
    /// <summary>
    /// Counterpart of the stay handlers: releases 1-3C, 4-9 and 4-10, and clears the 6-14 presence
    /// flag.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision) {
        if (collision.transform.name == "PlayerHurtZone") {
            if (actionCode == "1-3C") { Action1_3C2(); }
            if (actionCode == "4-9") { Action4_9_B(); }
        }
        if (collision.transform.name == "PlayerHurtZone"
            || collision.transform.name == "MouseHurtArea") {
            if (actionCode == "4-10") { Action4_10_B(); }
        }
        if(collision.transform.name == "Nell" && actionCode == "6-14") { part = 0; }
    }
}
