/*
 * Update launches the apple once when actionNumber is 2 or 3, then sets it to 1 so physics carries
 * the apple from there.
 */
using UnityEngine;

/// <summary>
/// 老鼠丢出的苹果：2 向左飞，3 向右飞
/// </summary>
public class appleScript : MonoBehaviour
{
    public int actionNumber;//2:向左 3:向右
    public bool isEnemyAttack;//被反弹后会打到敌人
    [SerializeField]
    private float speedX = 8f;
    private float speedY;

    /// <summary>
    /// min is a float, so the float form of Range is used and max is converted. With min 2 and max
    /// 5, any value from 2 to 5 inclusive can come out.
    /// </summary>
    public void CreatRangeSpeedY(float min, int max)
    {
        speedY = Random.Range(min, max);
    }

    void Update()
    {
        if (actionNumber == 2 || actionNumber == 3)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(actionNumber == 2 ? -speedX : speedX, speedY);
            // Changing actionNumber makes the velocity a one-time launch rather than a per-frame
            // override.
            actionNumber = 1;//飞行中
        }
    }
}
