/*
 * A rocket that travels diagonally down and to the left. Initialized places and arms it, and
 * Update moves it each frame while isMove is set. The first trigger contact stops it, shows the
 * blast, shakes the camera and vibrates the gamepad. Half a second later DestroyNow hides the
 * blast again.
 */
using UnityEngine;

public class RocketSmasherScript : MonoBehaviour {
    [SerializeField] private GameObject bang;
    [SerializeField] private GameObject anim;
    [SerializeField] private AudioSource audioRocket;
    [SerializeField] private bool isMove = false;
    [SerializeField] private AudioSource boomSound;
    [SerializeField] private BoxCollider2D boxCollider2D;

    private GamePadVibrateScript gamePadVibrateScript;

    void Start() {
        gamePadVibrateScript = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
    }

    void Update() {
        // Both axes drop by 16 units per second, scaled by frame time. At 60 fps that is about
        // 0.27 units per frame on each axis, giving a 45-degree path toward negative x and y.
        if (isMove) transform.position = new Vector3(transform.position.x - 16 * Time.deltaTime, transform.position.y - 16 * Time.deltaTime, transform.position.z);
    }

    private void OnTriggerEnter2D(Collider2D collision) {
        GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
        bang.gameObject.active = true;
        anim.active = false;
        boomSound.Play();
        isMove = false;
        // Turning the collider off keeps further contacts from re-running this handler until
        // Initialized turns it back on.
        boxCollider2D.enabled = false;
        gamePadVibrateScript.PadVibrate(0.1f);
        // Only the blast object is hidden after the delay. The rocket object itself stays in the
        // scene, disarmed, for the next Initialized.
        Invoke("DestroyNow",0.5f);
    }

    private void DestroyNow() {
        bang.gameObject.active = false;
    }
    public void Initialized(Vector3 vector3) {
        isMove = true;
        anim.active = true;        
        transform.position = vector3;
        audioRocket.Play();
        boxCollider2D.enabled = true;
    }
}
