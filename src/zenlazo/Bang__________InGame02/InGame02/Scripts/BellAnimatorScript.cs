/*
 * Chooses a sprite from a frame set to match the z rotation of another object, and moves to a
 * tracked position. Each frame it splits bellObj's local z angle into 64 half-open bins of 5.625
 * degrees and gives each bin one sprite index. The bins start at 90 degrees with index 0, run up
 * through 360, then continue from 0 with index 48. The bin just below 90 wraps back to index 0.
 * Only the sprite changes; this object's own rotation is never set here.
 */
using UnityEngine;
using DG.Tweening;

public class BellAnimatorScript : MonoBehaviour
{
    /// <summary>
    /// Its world position is copied to this object every frame, before the sprite is chosen.
    /// </summary>
    [SerializeField]
    private GameObject tragetObj;
    /// <summary>
    /// The frame set is indexed by angle bin. Update reads indices 0 through 62, so the array needs
    /// at least 63 entries, or an angle in a higher bin throws an index error.
    /// </summary>
    [SerializeField]
    private Sprite[] texture2D;
    /// <summary>
    /// This renderer only has its sprite swapped; its transform is not touched.
    /// </summary>
    [SerializeField]
    private SpriteRenderer spriteRenderer;

    /// <summary>
    /// Only localEulerAngles.z of this object is read. Unity reports that value from 0 up to but
    /// not including 360, so each frame exactly one of the ranges below matches.
    /// </summary>
    [SerializeField]
    private GameObject bellObj;

    // Start is called before the first frame update
    void Start()
    {
        
        // Frame 0 is shown before the first Update runs. It is also the frame the angle bins give
        // for angles from 84.375 up to 95.625.
        spriteRenderer.sprite = texture2D[0];
    }

    // Update is called once per frame
    void Update()
    {
        // Position follows tragetObj, but rotation does not; the bell's turning appears only
        // through the chosen sprite.
        transform.position = tragetObj.transform.position;
        // Bin k covers 90 + 5.625·k up to 90 + 5.625·(k+1) and selects texture2D[k]. For example,
        // 100 degrees gives (100 - 90) / 5.625 ≈ 1.78, so k is 1 and the next check sets
        // texture2D[1]. These are separate ifs, not else-if, but the ranges never overlap, so at
        // most one assignment runs.
        if(bellObj.transform.localEulerAngles.z >= 90 && bellObj.transform.localEulerAngles.z < 95.625)
        {
            spriteRenderer.sprite = texture2D[0];
        }
        if (bellObj.transform.localEulerAngles.z >= 95.625 && bellObj.transform.localEulerAngles.z < 101.25)
        {
            spriteRenderer.sprite = texture2D[1];
        }
        if (bellObj.transform.localEulerAngles.z >= 101.25 && bellObj.transform.localEulerAngles.z < 106.875)
        {
            spriteRenderer.sprite = texture2D[2];
        }
        if (bellObj.transform.localEulerAngles.z >= 106.875 && bellObj.transform.localEulerAngles.z < 112.5)
        {
            spriteRenderer.sprite = texture2D[3];
        }
        if (bellObj.transform.localEulerAngles.z >= 112.5 && bellObj.transform.localEulerAngles.z < 118.125)
        {
            spriteRenderer.sprite = texture2D[4];
        }
        if (bellObj.transform.localEulerAngles.z >= 118.125 && bellObj.transform.localEulerAngles.z < 123.75)
        {
            spriteRenderer.sprite = texture2D[5];
        }
        if (bellObj.transform.localEulerAngles.z >= 123.75 && bellObj.transform.localEulerAngles.z < 129.375)
        {
            spriteRenderer.sprite = texture2D[6];
        }
        if (bellObj.transform.localEulerAngles.z >= 129.375 && bellObj.transform.localEulerAngles.z < 135)
        {
            spriteRenderer.sprite = texture2D[7];
        }
        // Every bound is a multiple of 0.125, which float stores exactly, so an angle of exactly
        // 135 falls into this bin rather than the one before.
        if (bellObj.transform.localEulerAngles.z >= 135 && bellObj.transform.localEulerAngles.z < 140.625)
        {
            spriteRenderer.sprite = texture2D[8];
        }
        if (bellObj.transform.localEulerAngles.z >= 140.625 && bellObj.transform.localEulerAngles.z < 146.25)
        {
            spriteRenderer.sprite = texture2D[9];
        }
        if (bellObj.transform.localEulerAngles.z >= 146.25 && bellObj.transform.localEulerAngles.z < 151.875)
        {
            spriteRenderer.sprite = texture2D[10];
        }
        if (bellObj.transform.localEulerAngles.z >= 151.875 && bellObj.transform.localEulerAngles.z < 157.5)
        {
            spriteRenderer.sprite = texture2D[11];
        }
        if (bellObj.transform.localEulerAngles.z >= 157.5 && bellObj.transform.localEulerAngles.z < 163.125)
        {
            spriteRenderer.sprite = texture2D[12];
        }
        if (bellObj.transform.localEulerAngles.z >= 163.125 && bellObj.transform.localEulerAngles.z < 168.75)
        {
            spriteRenderer.sprite = texture2D[13];
        }
        if (bellObj.transform.localEulerAngles.z >= 168.75 && bellObj.transform.localEulerAngles.z < 174.375)
        {
            spriteRenderer.sprite = texture2D[14];
        }
        if (bellObj.transform.localEulerAngles.z >= 174.375 && bellObj.transform.localEulerAngles.z < 180)
        {
            spriteRenderer.sprite = texture2D[15];
        }
        // Index 16 starts at 180, because 16 bins of 5.625 span the 90 degrees from 90.
        if (bellObj.transform.localEulerAngles.z >= 180 && bellObj.transform.localEulerAngles.z < 185.625)
        {
            spriteRenderer.sprite = texture2D[16];
        }
        if (bellObj.transform.localEulerAngles.z >= 185.625 && bellObj.transform.localEulerAngles.z < 191.25)
        {
            spriteRenderer.sprite = texture2D[17];
        }
        if (bellObj.transform.localEulerAngles.z >= 191.25 && bellObj.transform.localEulerAngles.z < 196.875)
        {
            spriteRenderer.sprite = texture2D[18];
        }
        if (bellObj.transform.localEulerAngles.z >= 196.875 && bellObj.transform.localEulerAngles.z < 202.5)
        {
            spriteRenderer.sprite = texture2D[19];
        }
        if (bellObj.transform.localEulerAngles.z >= 202.5 && bellObj.transform.localEulerAngles.z < 208.125)
        {
            spriteRenderer.sprite = texture2D[20];
        }
        if (bellObj.transform.localEulerAngles.z >= 208.125 && bellObj.transform.localEulerAngles.z < 213.75)
        {
            spriteRenderer.sprite = texture2D[21];
        }
        if (bellObj.transform.localEulerAngles.z >= 213.75 && bellObj.transform.localEulerAngles.z < 219.375)
        {
            spriteRenderer.sprite = texture2D[22];
        }
        if (bellObj.transform.localEulerAngles.z >= 219.375 && bellObj.transform.localEulerAngles.z < 225)
        {
            spriteRenderer.sprite = texture2D[23];
        }
        if (bellObj.transform.localEulerAngles.z >= 225 && bellObj.transform.localEulerAngles.z < 230.625)
        {
            spriteRenderer.sprite = texture2D[24];
        }
        if (bellObj.transform.localEulerAngles.z >= 230.625 && bellObj.transform.localEulerAngles.z < 236.25)
        {
            spriteRenderer.sprite = texture2D[25];
        }
        if (bellObj.transform.localEulerAngles.z >= 236.25 && bellObj.transform.localEulerAngles.z < 241.875)
        {
            spriteRenderer.sprite = texture2D[26];
        }
        if (bellObj.transform.localEulerAngles.z >= 241.875 && bellObj.transform.localEulerAngles.z < 247.5)
        {
            spriteRenderer.sprite = texture2D[27];
        }
        if (bellObj.transform.localEulerAngles.z >= 247.5 && bellObj.transform.localEulerAngles.z < 253.125)
        {
            spriteRenderer.sprite = texture2D[28];
        }
        if (bellObj.transform.localEulerAngles.z >= 253.125 && bellObj.transform.localEulerAngles.z < 258.75)
        {
            spriteRenderer.sprite = texture2D[29];
        }
        if (bellObj.transform.localEulerAngles.z >= 258.75 && bellObj.transform.localEulerAngles.z < 264.375)
        {
            spriteRenderer.sprite = texture2D[30];
        }
        if (bellObj.transform.localEulerAngles.z >= 264.375 && bellObj.transform.localEulerAngles.z < 270)
        {
            spriteRenderer.sprite = texture2D[31];
        }
        // Index 32 starts at 270, halfway through the 64 bins.
        if (bellObj.transform.localEulerAngles.z >= 270 && bellObj.transform.localEulerAngles.z < 275.625)
        {
            spriteRenderer.sprite = texture2D[32];
        }
        if (bellObj.transform.localEulerAngles.z >= 275.625 && bellObj.transform.localEulerAngles.z < 281.25)
        {
            spriteRenderer.sprite = texture2D[33];
        }
        if (bellObj.transform.localEulerAngles.z >= 281.25 && bellObj.transform.localEulerAngles.z < 286.875)
        {
            spriteRenderer.sprite = texture2D[34];
        }
        if (bellObj.transform.localEulerAngles.z >= 286.875 && bellObj.transform.localEulerAngles.z < 292.5)
        {
            spriteRenderer.sprite = texture2D[35];
        }
        if (bellObj.transform.localEulerAngles.z >= 292.5 && bellObj.transform.localEulerAngles.z < 298.125)
        {
            spriteRenderer.sprite = texture2D[36];
        }
        if (bellObj.transform.localEulerAngles.z >= 298.125 && bellObj.transform.localEulerAngles.z < 303.75)
        {
            spriteRenderer.sprite = texture2D[37];
        }
        if (bellObj.transform.localEulerAngles.z >= 303.75 && bellObj.transform.localEulerAngles.z < 309.375)
        {
            spriteRenderer.sprite = texture2D[38];
        }
        if (bellObj.transform.localEulerAngles.z >= 309.375 && bellObj.transform.localEulerAngles.z < 315)
        {
            spriteRenderer.sprite = texture2D[39];
        }
        if (bellObj.transform.localEulerAngles.z >= 315 && bellObj.transform.localEulerAngles.z < 320.625)
        {
            spriteRenderer.sprite = texture2D[40];
        }
        if (bellObj.transform.localEulerAngles.z >= 320.625 && bellObj.transform.localEulerAngles.z < 326.25)
        {
            spriteRenderer.sprite = texture2D[41];
        }
        if (bellObj.transform.localEulerAngles.z >= 326.25 && bellObj.transform.localEulerAngles.z < 331.875)
        {
            spriteRenderer.sprite = texture2D[42];
        }
        if (bellObj.transform.localEulerAngles.z >= 331.875 && bellObj.transform.localEulerAngles.z < 337.5)
        {
            spriteRenderer.sprite = texture2D[43];
        }
        if (bellObj.transform.localEulerAngles.z >= 337.5 && bellObj.transform.localEulerAngles.z < 343.125)
        {
            spriteRenderer.sprite = texture2D[44];
        }
        if (bellObj.transform.localEulerAngles.z >= 343.125 && bellObj.transform.localEulerAngles.z < 348.75)
        {
            spriteRenderer.sprite = texture2D[45];
        }
        if (bellObj.transform.localEulerAngles.z >= 348.75 && bellObj.transform.localEulerAngles.z < 354.375)
        {
            spriteRenderer.sprite = texture2D[46];
        }
        // This is the last bin before the wrap: angles from 354.375 up to but not including 360
        // select index 47.
        if (bellObj.transform.localEulerAngles.z >= 354.375 && bellObj.transform.localEulerAngles.z < 360)
        {
            spriteRenderer.sprite = texture2D[47];
        }
        // Angles restart at 0 here, but the indices keep counting from 48 instead of resetting.
        // For example, 30 degrees falls between 28.125 and 33.75 and selects texture2D[53], the
        // same as (30 + 360 - 90) / 5.625 ≈ 53.3 rounded down.
        if (bellObj.transform.localEulerAngles.z >= 0 && bellObj.transform.localEulerAngles.z < 5.625)
        {
            spriteRenderer.sprite = texture2D[48];
        }
        if (bellObj.transform.localEulerAngles.z >= 5.625 && bellObj.transform.localEulerAngles.z < 11.25)
        {
            spriteRenderer.sprite = texture2D[49];
        }
        if (bellObj.transform.localEulerAngles.z >= 11.25 && bellObj.transform.localEulerAngles.z < 16.875)
        {
            spriteRenderer.sprite = texture2D[50];
        }
        if (bellObj.transform.localEulerAngles.z >= 16.875 && bellObj.transform.localEulerAngles.z < 22.5)
        {
            spriteRenderer.sprite = texture2D[51];
        }
        if (bellObj.transform.localEulerAngles.z >= 22.5 && bellObj.transform.localEulerAngles.z < 28.125)
        {
            spriteRenderer.sprite = texture2D[52];
        }
        if (bellObj.transform.localEulerAngles.z >= 28.125 && bellObj.transform.localEulerAngles.z < 33.75)
        {
            spriteRenderer.sprite = texture2D[53];
        }
        if (bellObj.transform.localEulerAngles.z >= 33.75 && bellObj.transform.localEulerAngles.z < 39.375)
        {
            spriteRenderer.sprite = texture2D[54];
        }
        if (bellObj.transform.localEulerAngles.z >= 39.375 && bellObj.transform.localEulerAngles.z < 45)
        {
            spriteRenderer.sprite = texture2D[55];
        }
        // 45 degrees gives (45 + 270) / 5.625 = 56 exactly, so the bin starting at 45 picks index
        // 56.
        if (bellObj.transform.localEulerAngles.z >= 45 && bellObj.transform.localEulerAngles.z < 50.625)
        {
            spriteRenderer.sprite = texture2D[56];
        }
        if (bellObj.transform.localEulerAngles.z >= 50.625 && bellObj.transform.localEulerAngles.z < 56.25)
        {
            spriteRenderer.sprite = texture2D[57];
        }
        if (bellObj.transform.localEulerAngles.z >= 56.25 && bellObj.transform.localEulerAngles.z < 61.875)
        {
            spriteRenderer.sprite = texture2D[58];
        }
        if (bellObj.transform.localEulerAngles.z >= 61.875 && bellObj.transform.localEulerAngles.z < 67.5)
        {
            spriteRenderer.sprite = texture2D[59];
        }
        if (bellObj.transform.localEulerAngles.z >= 67.5 && bellObj.transform.localEulerAngles.z < 73.125)
        {
            spriteRenderer.sprite = texture2D[60];
        }
        if (bellObj.transform.localEulerAngles.z >= 73.125 && bellObj.transform.localEulerAngles.z < 78.75)
        {
            spriteRenderer.sprite = texture2D[61];
        }
        if (bellObj.transform.localEulerAngles.z >= 78.75 && bellObj.transform.localEulerAngles.z < 84.375)
        {
            spriteRenderer.sprite = texture2D[62];
        }
        // The 64th bin reuses texture2D[0] instead of a 64th index. That is why only 63 sprites
        // are read and why angles on both sides of 90 show frame 0.
        if (bellObj.transform.localEulerAngles.z >= 84.375 && bellObj.transform.localEulerAngles.z < 90)
        {
            spriteRenderer.sprite = texture2D[0];
        }
    }
}
