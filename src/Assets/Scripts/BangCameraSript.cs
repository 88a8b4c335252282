/*
 * Drives a companion object tied to tarObj. When it is not a panel and is enabled, it bobs between
 * local y 0.2 and 0.15, slides to x ±1.8 based on tarObj's facing, and copies tarObj's scale. When
 * disabled, it is launched once with gravity and then blinks by toggling z between 0 and -1000. In
 * panel mode it sits 1 unit above tarObj. isFly lifts it to local y 24 and deactivates it after 4
 * s. Fire plays the fire clip, which Update returns to "BangCamera" once it has played through.
 * RecoverCameraObj drops it back in from above.
 */
using UnityEngine;
using DG.Tweening;
public class BangCameraSript : MonoBehaviour
{
    [SerializeField]GameObject tarObj;
    [SerializeField]bool isPanel;
    [SerializeField]bool isLeft;
    [SerializeField]bool isFloatUp=true;
  public  bool isFly;
  /// <summary>
  /// Set when the launch happens, so the force is applied only once.
  /// </summary>
  [SerializeField]bool isShutDown=false;
  [SerializeField]float flashTime;
  [SerializeField]bool isShake=true;
  public bool isEnable=true;
    AnimatorStateInfo animStateInfo;
    [SerializeField] Animator anim;
    // Start is called before the first frame update
    void Start()
    {
    }
    
    // Update is called once per frame
    void Update()
    {
        if(!isFly)
        {
        if(isPanel==false&&isEnable==false&&!isShutDown)
        {
            isShutDown=true;
            GetComponent<Rigidbody2D>().gravityScale=5;
            // The horizontal force follows the facing; a scale x of -1 gives a force of (-300,
            // 500).
            GetComponent<Rigidbody2D>().AddForce(new Vector2(300*transform.localScale.x,500));
        }

        if(isShutDown)
        {
            // flashTime drops 0.1 per second and is reset to 0.005, so z flips about every 0.05 s.
            flashTime-=0.1f * Time.deltaTime;
            if(flashTime<0)
            {
                flashTime=0.005f;
                // Only z values of exactly 0 or -1000 toggle; any other z leaves the object
                // unchanged.
                if(transform.position.z==0)
                {
                    transform.position=new Vector3(transform.position.x,transform.position.y,-1000);
                    
                }
                else if(transform.position.z==-1000)
                {
                     transform.position=new Vector3(transform.position.x,transform.position.y,0);
                }
                
            }
        }

        if(isPanel==false&&isEnable==true)
        {
            //lancet飘动
            if(isShake)
            {
            // A new leg starts only when y equals an endpoint exactly. isFloatUp stops the same
            // leg from being restarted.
            if(transform.localPosition.y==0.2f&&isFloatUp==true)
            {
                isFloatUp=false;
                transform.DOLocalMoveY(0.15f,1f);
            }
            else if(transform.localPosition.y==0.15f&&isFloatUp==false)
            {
                 isFloatUp=true;
                transform.DOLocalMoveY(0.2f,1f);
            }
            }
            
            // The isLeft checks keep the slide tween from being restarted every frame while the
            // facing is unchanged.
            if(tarObj.transform.localScale.x>0&&isLeft==true)
            {
                isLeft=false;
                transform.DOLocalMoveX(1.8f,1f);
            }
            if(tarObj.transform.localScale.x<0&&isLeft==false)
            {
                isLeft=true;
                transform.DOLocalMoveX(-1.8f,1f);
            }
            transform.localScale=tarObj.transform.localScale;
        }
        else if(isPanel==true)
        {
            transform.position=new Vector3(tarObj.transform.position.x,tarObj.transform.position.y+1,tarObj.transform.position.z);
        }
        }
        if(isFly)
        {
            // Rises to local y 24 over 4 s, then HideObj deactivates the object.
            transform.DOLocalMoveY(24,4);
            Invoke("HideObj",4);
        }
        try{
       if(isPanel==false)
       {
         
       // Read only outside panel mode; otherwise animStateInfo keeps its previous value.
       animStateInfo=anim.GetCurrentAnimatorStateInfo(0);
       }
      
        }
        catch
        {

        }
        // A normalizedTime above 1 means the fire clip has finished one full play.
        if (animStateInfo.normalizedTime > 1f&&animStateInfo.IsName("BangCameraFire"))
        {
            anim.Play("BangCamera");
        }
    }
    public void Fire()
    {
        anim.Play("BangCameraFire");
    }
    void HideObj()
    {
        this.gameObject.active=false;
    }
    /// <summary>
    /// Clears gravity, velocity and the shutdown state, places the object 30 units up on the side
    /// given by tarObj's scale (x stays 0 if that scale is 0), and slides it down to local y 1 over
    /// 2 s.
    /// </summary>
    public void RecoverCameraObj()
    {
        //原来的相机出现过程------------------开始
       GetComponent<Rigidbody2D>().gravityScale=0;
        GetComponent<Rigidbody2D>().velocity=new Vector2(0,0);
        isShutDown=false;
        isEnable=true;
        transform.localPosition=new Vector3(0,30,0);
        if(tarObj.transform.localScale.x>0)
        {
            isLeft=false;
            transform.localPosition=new Vector3(1.8f,30,0);
        }
        if(tarObj.transform.localScale.x<0)
        {
            isLeft=true;
            transform.localPosition=new Vector3(-1.8f,30,0);
        }
        transform.DOLocalMoveY(1f,2);
       // Turns bobbing back on 1 s into the 2 s descent.
       Invoke("RecoverStep2",1);

       // Resets z to 0 in case recovery happens while a blink has left it at -1000.
       transform.position=new Vector3(transform.position.x,transform.position.y,0);
        //原来的相机出现过程----------------结束

    }
    void RecoverStep2()
    {
        isShake=true;
    }
}
