/*
 * While a collider named "Nell" stays inside this trigger, shows target and sets the button
 * controller's type to 1. When that collider leaves, it hides target and resets type to 0.
 * Colliders with any other name are ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopScenesButtonShow : MonoBehaviour
{
    [SerializeField]
    GameObject target;
    [SerializeField]
    ShopingButtonCtrlScript shopingButtonCtrlScript;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        // The match is on the exact GameObject name, so a player object with a different name
        // never shows the button.
        if (collision.name == "Nell") {
            target.active = true;
            shopingButtonCtrlScript.type = 1;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            target.active = false;
            shopingButtonCtrlScript.type = 0;
        }
    }
}
