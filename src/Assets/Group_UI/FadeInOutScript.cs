/*
 * Runs screen transitions in two modes. When isNewFade is true, it plays states on the animNew
 * Animator and hides that object once a fade-out state has played through. When isNewFade is
 * false, Start builds a 32 by 20 grid of fadeObject tiles, and Update drives each tile's Animator.
 * Mode 1 plays a wave that climbs row by row, and mode 2 plays every tile in a single frame. The
 * public Fade methods only set flags or start states, while Update does the per-frame work. Grid
 * fade-outs also set isFadeClose, which deactivates this object 0.2 seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeInOutScript : MonoBehaviour
{
    public GameObject fadeObject;
    public GameObject parentObject;
    public bool isNewFade = true;
    /// <summary>
    /// The size matches Start's loops: columns 0 to 31 and rows 0 to 19.
    /// </summary>
    public GameObject[,] fadepool = new GameObject[32, 20];
    /// <summary>
    /// Update subtracts deltaTime from this, and a fade step runs whenever it is at or below zero.
    /// </summary>
    [SerializeField] private float timeCount; 
    /// <summary>
    /// The delay before this object deactivates after a grid fade-out; it is restored to 0.2 after
    /// each use.
    /// </summary>
    [SerializeField] private float fadeCloseTime = 0.2f;
    /// <summary>
    /// fadeMode1 is the wave fade-out, fadeMode1_ the wave fade-in, fadeMode2 the whole-grid
    /// fade-out and fadeMode2_ the whole-grid fade-in.
    /// </summary>
    [SerializeField] private bool fadeMode1;
    [SerializeField] private bool fadeMode1_;
    [SerializeField] private bool fadeMode2;
    [SerializeField] private bool fadeMode2_;
    [SerializeField] private int x;
    /// <summary>
    /// The row cursor, shared by all four grid modes; each mode leaves it at 0 when it ends.
    /// </summary>
    [SerializeField] private int y;
    [SerializeField] private Animator animNew;
    private AnimatorStateInfo animatorStateInfo;
    [SerializeField] private bool isFadeClose;
    [SerializeField] private bool isStartRun = true;
    [SerializeField] private bool isUseUnUI;
    [SerializeField] private Animator UnUIBlackfade;
    [SerializeField] private float readTime = 1f;
    [SerializeField] private bool isUIBackground;
    [SerializeField] private bool isStageFirstFadeCheck;

    private void Awake()
    {
        // The first time the stored key isStagePlaying reads 0, it is set to 1 and FirstFade
        // plays. Later loads skip this until something resets the key.
        if (isStageFirstFadeCheck && PlayerPrefs.GetInt("isStagePlaying") == 0)
        {
            PlayerPrefs.SetInt("isStagePlaying", 1);
            animNew.Play("FirstFade");
        }
    }

    void Start()
    {
        // The grid is built only in the old mode; the animator mode needs no tiles.
        if (isNewFade == false)
        {
            for (int i = 0; i <= 31; i++)
            {
                for (int j = 0; j <= 19; j++)
                {
                    fadepool[i, j] = Instantiate(fadeObject, new Vector3(0, 0, 0), Quaternion.identity);
                    fadepool[i, j].transform.parent = parentObject.transform;
                    // Columns step right and rows step down by 16 units. For example, tile [2,3]
                    // sits at local position (32, -48).
                    fadepool[i, j].transform.localPosition = new Vector3(i * 16, -j * 16, 0);
                    fadepool[i, j].transform.localScale = new Vector3(1, 1, 1);
                }
            }

            if (isStartRun)
            {
                // Scene build index 1 gets a whole-grid fade-out after 0.5 seconds. Other scenes
                // get the wave at once when fadeFirst is 0, otherwise the whole-grid fade-out
                // after 1 second.
                if (SceneManager.GetActiveScene().buildIndex == 1)
                {
                    Invoke("FadeOut2", 0.5f);
                }
                else
                {
                    if (PlayerPrefs.GetInt("fadeFirst") == 0)
                    {
                        FadeOut1();
                    }
                    else
                    {
                        Invoke("FadeOut2", 1f);
                    }
                }
            }
            else
            {
                // With isStartRun off, the whole-grid fade-out starts immediately.
                FadeOut2();
            }
        }
    }

    public void FadeOut2()
    {
        if (isNewFade == false)
        {
            fadeMode2 = true;
        }

        if (isNewFade == true)
        {
            animNew.Play("NewFadeOut1");
        }
    }

    public void FadeIn2()
    {
        if (isNewFade == false)
        {
            fadeMode2_ = true;
            // Reactivates the object, since a previous fade-out may have deactivated it through
            // isFadeClose.
            gameObject.active = true;
        }

        if (isNewFade == true)
        {
            animNew.gameObject.active = true;
            animNew.Play("NewFadeIn1");
            if (isUseUnUI)
            {
                // When isUseUnUI is set, the separate black fade object is shown alongside the
                // animator.
                UnUIBlackfade.gameObject.active = true;
            }
        }
    }

    public void FadeOut1()
    {
        if (isNewFade == false)
        {
            // Starting at 24 puts the wave below the grid. At y 24 and 23 no group's row is in
            // range, so the first tiles (column pairs 3 and 4, row 19) play at y 22.
            y = 24;
            fadeMode1 = true;
        }

        if (isNewFade == true)
        {
            animNew.Play("NewFadeOut1");
        }
    }

    public void FadeIn1()
    {
        if (isNewFade == false)
        {
            // Same start row as FadeOut1, so the incoming wave also has two empty steps first.
            y = 24;
            fadeMode1_ = true;
            gameObject.active = true;
        }

        if (isNewFade == true)
        {
            animNew.gameObject.active = true;
            animNew.Play("NewFadeIn1");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (isUIBackground)
        {
            // Unscaled time keeps the fade animating even when Time.timeScale is 0.
            animNew.updateMode = AnimatorUpdateMode.UnscaledTime;
        }
        animatorStateInfo = animNew.GetCurrentAnimatorStateInfo(0);
        if (isNewFade == false)
        {
            timeCount -= 1.0f * Time.deltaTime;
            if (isFadeClose)
            {
                fadeCloseTime -= 1.0f * Time.deltaTime;
            }
            
            // Deactivating the object also stops this Update until a FadeIn call reactivates it.
            if (fadeCloseTime <= 0f && isFadeClose)
            {

                isFadeClose = false;
                gameObject.active = false;
                fadeCloseTime = 0.2f;
            }

            // The 0 key starts the wave fade-out and the 9 key below starts the wave fade-in.
            if (Input.GetKeyDown(KeyCode.Alpha0))
            {
                FadeOut1();
            }

            // In each 8-column block, the two edge columns play row y, the next pair row y-1, then
            // row y-2, and the two centre columns row y-3. As y falls, the centre columns
            // therefore lead the climb by three rows. For example, at y 10 the edges play row 10
            // and the centres play row 7.
            if (timeCount <= 0.0f && fadeMode1)
            {
                // Each group plays only while its own row is within 0 to 19, which lets the wave
                // run in and out past the grid's edges.
                if (y >= 0 && y < 20)
                {
                    fadepool[7, y].GetComponent<Animator>().Play("fadeOut");
                    fadepool[8, y].GetComponent<Animator>().Play("fadeOut");
                    fadepool[15, y].GetComponent<Animator>().Play("fadeOut");
                    fadepool[16, y].GetComponent<Animator>().Play("fadeOut");
                    fadepool[23, y].GetComponent<Animator>().Play("fadeOut");
                    fadepool[24, y].GetComponent<Animator>().Play("fadeOut");
                    fadepool[31, y].GetComponent<Animator>().Play("fadeOut");
                    fadepool[0, y].GetComponent<Animator>().Play("fadeOut");
                }

                if (y >= 1 && y < 21)
                {
                    fadepool[1, y - 1].GetComponent<Animator>().Play("fadeOut");
                    fadepool[6, y - 1].GetComponent<Animator>().Play("fadeOut");
                    fadepool[9, y - 1].GetComponent<Animator>().Play("fadeOut");
                    fadepool[14, y - 1].GetComponent<Animator>().Play("fadeOut");
                    fadepool[17, y - 1].GetComponent<Animator>().Play("fadeOut");
                    fadepool[22, y - 1].GetComponent<Animator>().Play("fadeOut");
                    fadepool[25, y - 1].GetComponent<Animator>().Play("fadeOut");
                    fadepool[30, y - 1].GetComponent<Animator>().Play("fadeOut");
                }

                if (y >= 2 && y < 22)
                {
                    fadepool[2, y - 2].GetComponent<Animator>().Play("fadeOut");
                    fadepool[5, y - 2].GetComponent<Animator>().Play("fadeOut");
                    fadepool[10, y - 2].GetComponent<Animator>().Play("fadeOut");
                    fadepool[13, y - 2].GetComponent<Animator>().Play("fadeOut");
                    fadepool[18, y - 2].GetComponent<Animator>().Play("fadeOut");
                    fadepool[21, y - 2].GetComponent<Animator>().Play("fadeOut");
                    fadepool[26, y - 2].GetComponent<Animator>().Play("fadeOut");
                    fadepool[29, y - 2].GetComponent<Animator>().Play("fadeOut");
                }

                if (y >= 3 && y < 23)
                {
                    fadepool[3, y - 3].GetComponent<Animator>().Play("fadeOut");
                    fadepool[4, y - 3].GetComponent<Animator>().Play("fadeOut");
                    fadepool[11, y - 3].GetComponent<Animator>().Play("fadeOut");
                    fadepool[12, y - 3].GetComponent<Animator>().Play("fadeOut");
                    fadepool[19, y - 3].GetComponent<Animator>().Play("fadeOut");
                    fadepool[20, y - 3].GetComponent<Animator>().Play("fadeOut");
                    fadepool[27, y - 3].GetComponent<Animator>().Play("fadeOut");
                    fadepool[28, y - 3].GetComponent<Animator>().Play("fadeOut");
                }

                // The small reset is used up by the next frame's subtraction, so a wave step runs
                // about once per frame.
                timeCount = 0.00001f;
                x++;
                y--;
                // The wave takes 25 steps, from y 24 down to 0. The centre columns reach row 0 at
                // y 3 and the edges reach it at y 0.
                if (y < 0)
                {
                    fadeMode1 = false;
                    x = 0;
                    y = 0;
                    isFadeClose = true;
                }
            }

            // Both nested loops finish within this one frame, leaving x at 32 and y at 20. The y
            // increment below then makes y 21, so this mode ends on the same frame it starts.
            if (timeCount <= 0.0f && fadeMode2)
            {
                x = 0;
                while (x < 32)
                {
                    y = 0;
                    while (y < 20)
                    {
                        fadepool[x, y].GetComponent<Animator>().Play("fadeOut");
                        y++;
                    }

                    x++;
                }

                timeCount = 0.00001f;

                x++;
                y++;
                if (y > 20)
                {
                    fadeMode2 = false;
                    x = 0;
                    y = 0;
                    isFadeClose = true;
                }
            }

            if (Input.GetKeyDown(KeyCode.Alpha9))
            {
                FadeIn1();
            }

            // This mirrors the whole-grid fade-out but never sets isFadeClose, so the covering
            // tiles stay active.
            if (timeCount <= 0.0f && fadeMode2_)
            {
                x = 0;
                while (x < 32)
                {
                    y = 0;
                    while (y < 20)
                    {
                        fadepool[x, y].GetComponent<Animator>().Play("fadeIn");
                        y++;
                    }

                    x++;
                }

                timeCount = 0.00001f;

                x++;
                y++;
                if (y > 20)
                {
                    fadeMode2_ = false;
                    x = 0;
                    y = 0;
                }
            }

            // This mirrors the wave fade-out step with fadeIn states and, like the mode above,
            // leaves the object active.
            if (timeCount <= 0.0f && fadeMode1_)
            {
                if (y >= 0 && y < 20)
                {
                    fadepool[7, y].GetComponent<Animator>().Play("fadeIn");
                    fadepool[8, y].GetComponent<Animator>().Play("fadeIn");
                    fadepool[15, y].GetComponent<Animator>().Play("fadeIn");
                    fadepool[16, y].GetComponent<Animator>().Play("fadeIn");
                    fadepool[23, y].GetComponent<Animator>().Play("fadeIn");
                    fadepool[24, y].GetComponent<Animator>().Play("fadeIn");
                    fadepool[31, y].GetComponent<Animator>().Play("fadeIn");
                    fadepool[0, y].GetComponent<Animator>().Play("fadeIn");
                }

                if (y >= 1 && y < 21)
                {
                    fadepool[1, y - 1].GetComponent<Animator>().Play("fadeIn");
                    fadepool[6, y - 1].GetComponent<Animator>().Play("fadeIn");
                    fadepool[9, y - 1].GetComponent<Animator>().Play("fadeIn");
                    fadepool[14, y - 1].GetComponent<Animator>().Play("fadeIn");
                    fadepool[17, y - 1].GetComponent<Animator>().Play("fadeIn");
                    fadepool[22, y - 1].GetComponent<Animator>().Play("fadeIn");
                    fadepool[25, y - 1].GetComponent<Animator>().Play("fadeIn");
                    fadepool[30, y - 1].GetComponent<Animator>().Play("fadeIn");
                }

                if (y >= 2 && y < 22)
                {
                    fadepool[2, y - 2].GetComponent<Animator>().Play("fadeIn");
                    fadepool[5, y - 2].GetComponent<Animator>().Play("fadeIn");
                    fadepool[10, y - 2].GetComponent<Animator>().Play("fadeIn");
                    fadepool[13, y - 2].GetComponent<Animator>().Play("fadeIn");
                    fadepool[18, y - 2].GetComponent<Animator>().Play("fadeIn");
                    fadepool[21, y - 2].GetComponent<Animator>().Play("fadeIn");
                    fadepool[26, y - 2].GetComponent<Animator>().Play("fadeIn");
                    fadepool[29, y - 2].GetComponent<Animator>().Play("fadeIn");
                }

                if (y >= 3 && y < 23)
                {
                    fadepool[3, y - 3].GetComponent<Animator>().Play("fadeIn");
                    fadepool[4, y - 3].GetComponent<Animator>().Play("fadeIn");
                    fadepool[11, y - 3].GetComponent<Animator>().Play("fadeIn");
                    fadepool[12, y - 3].GetComponent<Animator>().Play("fadeIn");
                    fadepool[19, y - 3].GetComponent<Animator>().Play("fadeIn");
                    fadepool[20, y - 3].GetComponent<Animator>().Play("fadeIn");
                    fadepool[27, y - 3].GetComponent<Animator>().Play("fadeIn");
                    fadepool[28, y - 3].GetComponent<Animator>().Play("fadeIn");
                }

                timeCount = 0.00001f;
                x++;
                y--;
                if (y < 0)
                {
                    fadeMode1_ = false;
                    x = 0;
                    y = 0;
                }
            }
        }

        if (isNewFade == true)
        {
            // normalizedTime passes 1 once the state has played through one full cycle.
            if (animatorStateInfo.IsName("NewFadeOut1") || animatorStateInfo.IsName("NewFadeOut2") || animatorStateInfo.IsName("FirstFade"))
            {
                if (animatorStateInfo.normalizedTime > 1.0f)
                {
                    // Resets the animator to NewFade and hides it; FadeIn1 and FadeIn2 reactivate
                    // it.
                    animNew.Play("NewFade");
                    animNew.gameObject.active = false;
                }
            }
        }
    }
}
