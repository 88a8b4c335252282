/*
 * Handles a pickup whose behaviour is chosen by the serialized itemName. When Nell enters, it
 * plays Nell's pickup sound and hides every item button. It then either selects one held item,
 * setting its button and isGet flag, or applies an effect such as fat state, an hp refill or a
 * stage ammo flag, and destroys itself. Diet and cheese items also react to certain mice. A
 * TalkBoxRecover item only hides the stage talk box. In mode 2 the item falls with gravity and its
 * colliders are enabled after a delay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ItemScript : MonoBehaviour
{
    [SerializeField]
    string itemName;
    public Rigidbody2D rigidbody2D;
    public CapsuleCollider2D capsuleCollider2D;
    public CapsuleCollider2D capsuleCollider2DAnim;
    public GameObject itemSound;
    [SerializeField]
    GameObject[] effectObj;
    [SerializeField]
    int modeNumber = 1;
    [SerializeField]
    float time = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
        // ColliderEnable runs after time seconds, 0.5 by default. Rotation is frozen so the
        // capsule keeps its orientation while it falls.
        if (modeNumber == 2)
        {
            Invoke("ColliderEnable", time);
            rigidbody2D.gravityScale = 3;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void ColliderEnable()
    {
        capsuleCollider2D.enabled = true;
        capsuleCollider2DAnim.enabled = true;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (itemName == "cheese")
        {
            // Cheese is removed by destroying its parent when either of these two named mouse
            // objects enters.
            if (collision.transform.name == "MouseBrownness Pan" || collision.transform.name == "MouseBrownness Dash")
            {
                Destroy(transform.parent.gameObject);
            }
        }
        if (itemName == "diet")
        {
            // Each diet branch sits in its own try with an empty catch. If a component is missing,
            // the exception skips the rest of that branch, including the Destroy, and nothing is
            // reported.
            try
            {
                if (collision.transform.name == "Nell")
                {
                    collision.GetComponent<Nell_Script>().isFat = false;
                    Destroy(transform.parent.gameObject);
                }
            }
            catch
            {

            }

            try
            {
                if (collision.transform.name == "KeyMouse")
                {
                    collision.GetComponent<MouseEatScript>().count = 0;
                    collision.GetComponent<MouseScript>().isFat = false;
                    Destroy(transform.parent.gameObject);
                }
            }
            catch
            {

            }
        }

        // Every itemName except TalkBoxRecover passes through this block when Nell enters,
        // including diet and cheese after their own checks above.
        if (collision.transform.name == "Nell" && itemName != "TalkBoxRecover")
        {
            collision.GetComponent<Nell_Script>().itemGetSound.Play();

            //重置关卡道具按键
            for (int i = 0; i < collision.GetComponent<Nell_Script>().itemButton.Length; i++)
            {
                // All buttons are hidden first, so at most one button shows after a pickup. Items
                // with no button case, such as FatFood or Hamburger, leave all of them hidden.
                collision.GetComponent<Nell_Script>().itemButton[i].active = false;
            }
            // Apple, cheese, pan and uno map to buttons 0 to 3 and set exactly one isGet flag to
            // true, which replaces any item held before.
            if (itemName == "apple")
            {
                collision.GetComponent<Nell_Script>().itemButton[0].active = true;
                collision.GetComponent<Nell_Script>().isGetApple = true;
                collision.GetComponent<Nell_Script>().isGetCheese = false;
                collision.GetComponent<Nell_Script>().isGetPan = false;
                collision.GetComponent<Nell_Script>().isGetUno = false;
            }
            if (itemName == "cheese")
            {
                collision.GetComponent<Nell_Script>().itemButton[1].active = true;
                collision.GetComponent<Nell_Script>().isGetApple = false;
                collision.GetComponent<Nell_Script>().isGetCheese = true;
                collision.GetComponent<Nell_Script>().isGetPan = false;
                collision.GetComponent<Nell_Script>().isGetUno = false;
                //item:cheese碰触布朗尼搅拌机之后摧毁
                if (collision.transform.name == "MouseBrownness Pan" || collision.transform.name == "MouseBrownness Dash")
                {
                    Destroy(transform.parent.gameObject);
                }
                //老鼠的奶酪飞镖也要摧毁
                try
                {
                    // The try covers a parent that lacks the expected name or is missing.
                    if (transform.parent.name == "Item_Cheese(Throw)(Clone)")
                    {
                        Destroy(transform.parent.gameObject);
                    }
                }
                catch
                {

                }
            }
            if (itemName == "pan")
            {
                collision.GetComponent<Nell_Script>().itemButton[2].active = true;
                collision.GetComponent<Nell_Script>().isGetApple = false;
                collision.GetComponent<Nell_Script>().isGetCheese = false;
                collision.GetComponent<Nell_Script>().isGetPan = true;
                collision.GetComponent<Nell_Script>().isGetUno = false;
            }
            if (itemName == "uno")
            {
                collision.GetComponent<Nell_Script>().itemButton[3].active = true;
                collision.GetComponent<Nell_Script>().isGetApple = false;
                collision.GetComponent<Nell_Script>().isGetCheese = false;
                collision.GetComponent<Nell_Script>().isGetPan = false;
                collision.GetComponent<Nell_Script>().isGetUno = true;
            }
            //试炼关卡的6齿轮
            if (itemName == "Gear1_6")
            {
                // Gear1_6 uses the same button 3 as uno.
                collision.GetComponent<Nell_Script>().itemButton[3].active = true;
                Destroy(this.gameObject);
            }
            if (itemName == "FatFood")
            {
                collision.GetComponent<Nell_Script>().isFat = true;
                //禁止跳跃
                if (collision.GetComponent<Rigidbody2D>().velocity.y > 0)
                {
                    // Only a rising Nell is stopped, and both velocity components are set to zero.
                    // A Nell that is falling or standing keeps her velocity.
                    collision.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                }
            }
            if(itemName == "bangAmmo")
            {
                // Scenes 2 to 5 each use their own stage-system type, so the flag is set on the
                // type that matches the build index, and other scenes set nothing. effectObj[0]
                // must carry that component.
                if(SceneManager.GetActiveScene().buildIndex == 2)
                {
                    effectObj[0].GetComponent<StageSystemScript1_1>().isGetAmmoBox = true;
                }
                else if(SceneManager.GetActiveScene().buildIndex == 3)
                {
                    effectObj[0].GetComponent<StageSystemScript1_2>().isGetAmmoBox = true;
                }
                else if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    effectObj[0].GetComponent<StageSystemScript1_3>().isGetAmmoBox = true;
                }
                else if (SceneManager.GetActiveScene().buildIndex == 5)
                {
                    effectObj[0].GetComponent<StageSystemScript1_4>().isGetAmmoBox = true;
                }
            }
            if(itemName == "Hamburger")
            {
                // The refill raises hp to 10 but never lowers it. For example, hp 4 becomes 10,
                // while hp 12 stays 12.
                if(collision.transform.FindChild("PlayerHurtZone").GetComponent<IsLifeCheck>().hp < 10)
                {
                    collision.transform.FindChild("PlayerHurtZone").GetComponent<IsLifeCheck>().hp = 10;
                }
            }
            DestoryItem();
        }
        // This item is not destroyed, so it hides the talk box again on every entry, and only in
        // scenes 2 to 4.
        if (collision.transform.name == "Nell" && itemName == "TalkBoxRecover")
        {
            if(SceneManager.GetActiveScene().buildIndex == 2)
            {
                GameObject.Find("StageClear").GetComponent<StageSystemScript1_1>().isTalkBoxShow = false;
            }
            else if(SceneManager.GetActiveScene().buildIndex == 3)
            {
                GameObject.Find("StageClear").GetComponent<StageSystemScript1_2>().isTalkBoxShow = false;
            }
            else if (SceneManager.GetActiveScene().buildIndex == 4)
            {
                GameObject.Find("StageClear").GetComponent<StageSystemScript1_3>().isTalkBoxShow = false;
            }
        }
    }

    void ItemButtonInitialize()
    {

    }

    void DestoryItem()
    {
        // Removes only this object, whereas the cheese and diet paths destroy the parent.
        Destroy(this.gameObject);
    }
}
