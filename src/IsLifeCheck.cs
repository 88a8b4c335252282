/*
 * Tracks hit points and the alive state of a hurt zone belonging to either the player or an enemy.
 * It reacts to triggers and collisions according to the other object's name or tag. Some zones
 * kill at once. Others take 1 or the attacker's STR from hp and set isHurt, and an empty hp clears
 * isLife. This class never sets isHurt back to false, so every check that needs isHurt false waits
 * on other code. Killing an ordinary enemy in build scenes 2 to 5 also raises a saved mouse-defeat
 * count that can reveal three achievements.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IsLifeCheck : MonoBehaviour
{
    public bool isPlayer;
    public bool isLife = true;
    public float hp;
    public bool isHurt;
    public bool isPlayerHurt;

    /// <summary>
    /// After each continuous hit this flag blocks further continuous damage for 0.1 seconds.
    /// CancelKeepDagerCD clears it through Invoke.
    /// </summary>
    bool keepDagerCD;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }



    //成就解锁检测
    void Achievement1_13SHow()
    {
        // Each achievement check does nothing once its got flag is 1. Otherwise it compares the
        // saved defeat count with its threshold: 10 here, then 25 and 50 in the next two checks.
        if(PlayerPrefs.GetInt("AchievementGet1-13") != 1)
        {
            if (PlayerPrefs.GetInt("Area1MouseDefeat") >= 10)
            {
                // GameObject.Find only searches active objects, so the achievement object must be
                // active in the scene under this exact name.
                GameObject.Find("Achievement1_13").GetComponent<Achievement1_13>().isShow = true;
            }
        }
    }
    void Achievement1_14SHow()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-14") != 1)
        {
            if (PlayerPrefs.GetInt("Area1MouseDefeat") >= 25)
            {
                GameObject.Find("Achievement1_14").GetComponent<Achievement1_14>().isShow = true;
            }
        }
    }
    void Achievement1_15SHow()
    {
        if(PlayerPrefs.GetInt("AchievementGet1-15") != 1)
        {
            if (PlayerPrefs.GetInt("Area1MouseDefeat") >= 50)
            {
                GameObject.Find("Achievement1_15").GetComponent<Achievement1_15>().isShow = true;
            }
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.transform.name == "StrAttackZone")
        {
            // Continuous damage applies only while the zone has keepDanger set and no cooldown is
            // running. A player also needs isHurt to be false, so after one such hit the player
            // takes no more until isHurt is cleared. An enemy takes STR again after every
            // cooldown.
            if (collision.transform.GetComponent<StrAttackScript>().keepDanger == true && keepDagerCD == false)
            {
                if (hp > 0)
                {
                    if (isPlayer == true)
                    {
                        if (isHurt == false)
                        {
                            hp -= collision.gameObject.GetComponent<StrAttackScript>().STR;
                            keepDagerCD = true;
                            Invoke("CancelKeepDagerCD", 0.1f);
                            isHurt = true;
                        }
                    }
                    else if (isPlayer == false)
                    {
                        hp -= collision.gameObject.GetComponent<StrAttackScript>().STR;
                        keepDagerCD = true;
                        Invoke("CancelKeepDagerCD", 0.1f);
                        isHurt = true;
                    }
                }
                // This check runs after the subtraction, so a hit that empties hp also kills. For
                // example, hp 2 with STR 3 gives -1, and isLife becomes false in the same call.
                if (hp <= 0)
                {
                    if (isPlayer == true)
                    {
                        isLife = false;
                    }
                    else if (isPlayer == false)
                    {
                        isLife = false;
                    }
                }
            }
        }
    }

    void CancelKeepDagerCD()
    {
        keepDagerCD = false;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Attack zones, dropped cubes and laser ammo kill at once, whatever the hp or side.
        if (collision.transform.name == "AttackZone")
        {
            isLife = false;
        }
        if (collision.transform.name == "DropCube")
        {
            isLife = false;
        }

        if (collision.transform.name == "BangLaserAmmo")
        {
            isLife = false;
        }

        if(collision.transform.name == "BossModeDeadArea")
        {
            // The boss-mode area takes 1 hp per entry while isHurt is false. It only kills if hp
            // is already 0 on entry. With hp 1, the first entry leaves a living 0, and a later
            // entry with isHurt cleared kills.
            if(isHurt == false)
            {
                if (hp > 0)
                {
                    //怪物鸡蛋伤害1
                    hp -= 1;
                    isHurt = true;
                }
                else if(hp == 0)
                {
                    isLife = false;
                }
            }
        }

        if (collision.transform.name == "NellAttackZone")
        {
            print(collision.name);
            // The reaction to Nell's attack depends on this zone's own name. Boss and lion zones
            // lose 1 hp and die in the same call once hp reaches 0.
            if (transform.name == "BossBangHurtArea")
            {
                //Boss怪的弹丸伤害区
                if (hp > 0)
                {
                    hp -= 1;
                    isHurt = true;
                }
                if (hp == 0)
                {
                    isLife = false;
                }
                // The collider is turned off after every hit, including one that leaves hp above
                // 0, so this zone registers no further hits until something enables it again.
                transform.GetComponent<BoxCollider2D>().enabled = false;
            }
            else if (transform.name == "LeoHurtArea")
            {
                //狮子怪的伤害区
                if (hp > 0)
                {
                    hp -= 1;
                    isHurt = true;
                }
                if (hp == 0)
                {
                    isLife = false;
                }
                transform.GetComponent<BoxCollider2D>().enabled = false;
            }
            else if (transform.name == "StaffHurtArea(Pig)" || transform.name == "StaffHurtArea(Goat)")
            {
                //眯眯眼员工的伤害区
                //可以同时受到2个艾波的夹击
                if (hp > 0)
                {
                    //默认为1
                    hp -= 1;
                    isHurt = true;
                }
                else if (hp == 0)
                {
                    // For these staff zones the decrement and the kill are separate branches. At
                    // hp 1 the first hit leaves 0 and only a second hit kills.
                    isLife = false;
                }
            }
            else if (transform.name == "StaffHurtArea(Bull)")
            {
                //眯眯眼牛员工的伤害区
                //跳过伤害
            }
            else
            {
                // Any other zone loses 1 hp per hit without setting isHurt, and dies on a later
                // hit that arrives when hp is already 0.
                if (hp > 0)
                {
                    hp -= 1;
                }
                else if (hp == 0)
                {
                    isLife = false;


                    //击杀老鼠故事章节进度计数

                    if (SceneManager.GetActiveScene().buildIndex >= 2)
                    {
                        // Only build indices 2 to 5 count toward the saved defeat total. The count
                        // is written before the checks, so each check sees the new value. For
                        // example, a count going from 9 to 10 reveals the first achievement.
                        if (SceneManager.GetActiveScene().buildIndex <= 5)
                        {
                            PlayerPrefs.SetInt("Area1MouseDefeat", PlayerPrefs.GetInt("Area1MouseDefeat") + 1);
                            Achievement1_13SHow();
                            Achievement1_14SHow();
                            Achievement1_15SHow();
                        }
                    }



                }
            }
        }
        if (collision.transform.name == "StrAttackZone")
        {
            // Zones without keepDanger deal STR once per entry, and only while isHurt is false.
            if (collision.transform.GetComponent<StrAttackScript>().keepDanger == false)
            {
                if (hp > 0)
                {
                    if (isPlayer == true)
                    {
                        if (isHurt == false)
                        {
                            hp -= collision.gameObject.GetComponent<StrAttackScript>().STR;
                            isHurt = true;
                            print(collision.name);
                        }
                    }
                    else if (isPlayer == false)
                    {
                        if (isHurt == false)
                        {
                            hp -= collision.gameObject.GetComponent<StrAttackScript>().STR;
                            isHurt = true;
                            print(collision.name);
                        }
                    }
                }
                if (hp <= 0)
                {
                    if (isPlayer == true)
                    {
                        if (isHurt == false)
                        {
                            isLife = false;
                        }
                    }
                    else if (isPlayer == false)
                    {
                        isLife = false;
                    }
                }


                // The parent's red flash is attempted only under a parent tagged Mouse. An
                // exception from the MouseScript call is caught and logged instead of stopping the
                // handler.
                if (transform.parent.tag == "Mouse")
                {
                    try
                    {
                        transform.parent.GetComponent<MouseScript>().HurtColorRed();
                    }
                    catch
                    {
                        print("老鼠没有变红，可能物件位置有误！");
                    }
                }
            }
        }
        if (collision.transform.name == "DeadArea")
        {
            isLife = false;
        }
        if (collision.transform.name == "DropArea")
        {
            isLife = false;
        }
        // These four tags kill at once, like the named instant-kill zones.
        if(collision.transform.tag == "RocketSmasher" || collision.transform.tag == "RocketSmasherVertical" || collision.transform.tag == "RocketSmasherVerticalPierce" || collision.transform.tag == "Apple")
        {
            isLife = false;
        }
        if(collision.transform.name == "FireBall")
        {
            //Nell"火焰怪"第二形态的火焰伤害区域
            isLife = false;
        }
        if(collision.transform.name == "appleBoxAttack")
        {
            //冒险团魁老鼠红苹果箱子
            isLife = false;
        }
    }

    /// <summary>
    /// A DropArea kills on solid contact as well as on trigger entry.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.transform.name == "DropArea")
        {
            isLife = false;
        }
    }
}
