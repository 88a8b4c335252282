/*
 * Once the object touches the trigger named "IsEnemyActiveZone", it drives right at 3 units per
 * second. The first time it reaches x 257, it reveals ammoObject and tweens it to a flipped scale
 * and to positionX over 1 s.
 */
using UnityEngine;
using DG.Tweening;

public class BangActiveScript : MonoBehaviour
{
   [SerializeField]bool isActive;
   [SerializeField]float positionX=254f;
   /// <summary>
   /// Inspector switch that turns the drop off. isDropAmmoBox keeps the drop to a single time.
   /// </summary>
   [SerializeField]bool isDropShowAmmoBox=true;
   bool isDropAmmoBox;
   [SerializeField]GameObject ammoObject;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        if(isActive)
        {
        // Reassigned every frame, so the vertical velocity is held at zero and other horizontal
        // forces are overridden.
        GetComponent<Rigidbody2D>().velocity = new Vector2(3,0);
        if(transform.position.x>=257&&!isDropAmmoBox&&isDropShowAmmoBox)
        {
            isDropAmmoBox=true;
            ammoObject.active=true;
            ammoObject.transform.DOScaleX(-1,1);
            ammoObject.transform.DOScaleY(1,1);
            ammoObject.transform.DOMoveX(positionX,1);
        }
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.transform.name=="IsEnemyActiveZone")
        {
            isActive=true;
           
        }
    }
}
