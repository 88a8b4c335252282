/*
 * A falling rocket with two behaviours chosen by modeNumber. Initialized launches it downward
 * through the Rigidbody2D. In mode 1, the first trigger contact freezes it, shows a blast and
 * hides it again through DestroyNow after one second. In mode 2 the collider stays live. While it
 * overlaps something at or below y = -3, it restarts a detached explosion effect, removes a patch
 * of tilemap cells around itself and is moved away. Both modes shake the camera on contact, and
 * entry contacts also vibrate the gamepad.
 */
using UnityEngine;

public class RocketSmasherVerticalScript : MonoBehaviour {
    [SerializeField] private GameObject bang;
    [SerializeField] private GameObject anim;
    [SerializeField] private AudioSource audioRocket;
    [SerializeField] private bool isMove = false;
    [SerializeField] private AudioSource boomSound;
    [SerializeField] private BoxCollider2D boxCollider2D;
    /// <summary>
    /// Only 1 and 2 have behaviour: 1 runs the stop-on-hit logic in OnTriggerEnter2D, and 2 runs
    /// the cell-clearing logic in OnTriggerStay2D.
    /// </summary>
    [SerializeField] private int modeNumber = 1;
    [SerializeField] private GameObject explosionEffect;
    /// <summary>
    /// Set false after the first boom in mode 1 and restored by DestroyNow, so repeated entries
    /// before then stay silent.
    /// </summary>
    [SerializeField] private bool isCanPlaySound = true;

    private Rigidbody2D rigidbody2D;
    private GamePadVibrateScript gamePadVibrateScript;

    void Start() {
        rigidbody2D = GetComponent<Rigidbody2D>();
        gamePadVibrateScript = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
    }

    void Update() {
    }

    /// <summary>
    /// Runs on every physics step while an overlap lasts. In mode 2 the bang, the boom sound and
    /// the printed collider name therefore repeat each step until the rocket reaches y &lt;= -3 and
    /// is moved away.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision) {
        GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
        if (modeNumber == 2) {
            bang.gameObject.active = true;
            boomSound.Play();
            print(collision.name);
            if(transform.position.y <= -3) {
                // Deactivating before reactivating restarts the effect even if it was still active
                // from a previous hit. Unparenting it leaves it at the impact point after the
                // rocket is relocated below.
                explosionEffect.active = false;
                explosionEffect.transform.position = transform.position;
                explosionEffect.transform.parent = null;
                explosionEffect.active = true;

                // The casts truncate toward zero, so a rocket at (3.7, -3.2) uses x = 3, y = -3.
                // The calls cover rows y+1 through y-3 five cells wide (x-2..x+2) and row y-4
                // three wide (x-1..x+1), 28 cells in all. Each call has its own empty catch. If
                // the collider has no TilemapScript, or a removal throws, that cell is skipped and
                // the rest still run.
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x, (int)transform.position.y + 1, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y + 1, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y + 1, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y + 1, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y + 1, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x, (int)transform.position.y, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x, (int)transform.position.y - 1, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y - 1, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y - 1, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y - 1, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y - 1, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x, (int)transform.position.y - 2, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y - 2, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y - 2, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y - 2, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y - 2, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x, (int)transform.position.y - 3, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y - 3, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y - 3, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y - 3, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y - 3, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x, (int)transform.position.y - 4, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y - 4, (int)transform.position.z)); } catch { }
                try { collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y - 4, (int)transform.position.z)); } catch { }
                // Moving the rocket to this fixed distant point ends the overlap, so the clearing
                // does not repeat on the next physics step.
                transform.position = new Vector3(-100, 100, 0);
            }
        }
    }
    

    /// <summary>
    /// Camera shake and gamepad vibration happen on every entry, whatever modeNumber is.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision) {
        GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
        if (modeNumber == 1) {
            anim.active = false;
            rigidbody2D.velocity = new Vector2(0, 0);
            rigidbody2D.gravityScale = 0;
            isMove = false;
            boxCollider2D.enabled = false;
            // One second later DestroyNow hides the bang and re-enables the sound. Until
            // Initialized runs again, the rocket stays frozen with its collider off.
            Invoke("DestroyNow", 1f);
            bang.gameObject.active = true;
            if (isCanPlaySound) {
                boomSound.Play();
                isCanPlaySound = false;
            }
        }
        gamePadVibrateScript.PadVibrate(0.1f);

    }

    /// <summary>
    /// Only undoes the blast display and sound gate. Velocity, the collider and anim are left for
    /// Initialized to restore.
    /// </summary>
    private void DestroyNow() {
        bang.gameObject.active = false;
        rigidbody2D.gravityScale = 0;
        isCanPlaySound = true;
    }
    public void Initialized(Vector3 vector3) {
        // The Rigidbody2D is fetched again here because this may be called before Start has
        // assigned it.
        rigidbody2D = GetComponent<Rigidbody2D>();
        rigidbody2D.velocity = new Vector2(0, 0);
        isMove = true;
        anim.active = true;
        transform.position = vector3;
        audioRocket.Play();
        boxCollider2D.enabled = true;
        if (isMove == true && anim.active == true) {
            // The launch is 50 units per second straight down, with gravity scale 2 adding
            // acceleration. OnTriggerEnter2D in mode 1 zeroes both again.
            rigidbody2D.velocity = new Vector2(0, -50);
            rigidbody2D.gravityScale = 2;
        }
    }
}
