/*
 * Sets this projectile's Rigidbody2D velocity every frame, which overrides gravity and any
 * collision response. It moves sideways at 30 in the direction its x scale faces, or straight down
 * at 50 when flagged.
 */
using UnityEngine;
using DG.Tweening;

public class BangLaserAmmoScript : MonoBehaviour
{
    [SerializeField] private GameObject ammo;
    [SerializeField] private Rigidbody2D ammoRigidbody2D;
    /// <summary>
    /// When true, the facing check is skipped and the shot falls vertically.
    /// </summary>
    [SerializeField] private bool isDown;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isDown == false)
        {
            // An x scale of exactly zero matches neither test, so the velocity is left as it was.
            if (this.transform.localScale.x < 0)
            {
                this.ammoRigidbody2D.velocity = new Vector2(-30, 0);
            }
            if (this.transform.localScale.x > 0)
            {
                this.ammoRigidbody2D.velocity = new Vector2(30, 0);

            }
        }
        else if (isDown == true)
        {
            this.ammoRigidbody2D.velocity = new Vector2(0, -50);

        }
        

        
    }

}
