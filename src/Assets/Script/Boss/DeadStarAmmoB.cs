/*
 * Handles a boss projectile's hits. Any trigger overlap sets a shake time on the camera's
 * CameraShakeCheck, hides the projectile, plays its sound and shows its explosion effect, and the
 * projectile is destroyed half a second later. A solid collision only plays the sound.
 */
using UnityEngine;
using DG.Tweening;

public class DeadStarAmmoB : MonoBehaviour
{
    [SerializeField]
    private GameObject bang;
    [SerializeField]
    private GameObject anim;
    [SerializeField]
    private BoxCollider2D boxCollider2D;
    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private GameObject ammoExplosionEffect;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {


        GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;

        this.gameObject.active = false;
        Invoke("DestroyNow", 0.50f);
        print(this.transform.position);
        audioSource.Play();
        ammoExplosionEffect.active = true;
        // Unparenting keeps the explosion effect in the scene after DestroyNow removes this
        // object.
        ammoExplosionEffect.transform.parent = null;
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        print("qswqex111");
        audioSource.Play();
    }

    void DestroyNow()
    {
        Destroy(this.gameObject);
    }
}
