/*
 * Plays a timed, scripted scene. Start hides two objects, fades and scales effect sprites in,
 * moves this object to a set point, and schedules Ding, CubeBroken, Explosion and RecoverCamera
 * with Invoke at fixed delays. CubeBroken clears a block of tiles, Explosion swaps effect objects
 * and starts a random camera shake, and RecoverCamera resets the camera limits and destroys this
 * object. A trigger hit on the player's hurt zone can end the scene early. Every array is indexed
 * by fixed positions, so the Inspector order must match the code.
 */
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;

public class Mouse1006AppleScript : MonoBehaviour
{
    [SerializeField]
    private GameObject[] hideObject;


    /// <summary>
    /// Indices 0 to 12 are all read, so this needs at least 13 entries.
    /// </summary>
    [SerializeField]
    private GameObject[] effectObject;


    [SerializeField]
    private GameObject targetMouse;


    /// <summary>
    /// Needs at least three entries: 0 plays from Start until CubeBroken stops it, 1 plays in
    /// CubeBroken, and 2 plays in Ding.
    /// </summary>
    [SerializeField]
    private AudioSource[] audioEffect;


    void Start()
    {
        hideObject[0].active = false;    
        hideObject[1].active = false;

        audioEffect[0].Play();
        effectObject[0].GetComponent<SpriteRenderer>().DOFade(1f, 2f);
        effectObject[1].GetComponent<SpriteRenderer>().DOFade(1f, 2f);
        effectObject[11].GetComponent<SpriteRenderer>().DOFade(0.46f, 2f);
        effectObject[0].transform.DOScale(1f, 2f);
        effectObject[1].transform.DOScale(1f, 2f);

        // X and Y are two separate 2-second tweens, so the object reaches (185, -1) on both axes
        // at the same moment.
        transform.DOMoveX(185f, 2f);
        transform.DOMoveY(-1f, 2f);

        effectObject[3].transform.DOLocalMoveX(168f, 0.75f).SetDelay(2.12f);
        // A 0.1-second move to 174.55 starts at 3.1 s and ends at 3.2 s, just as the move back to
        // 189 begins, giving a quick jab.
        transform.DOMoveX(174.55f, 0.1f).SetDelay(3.1f);
        transform.DOMoveX(189f, 0.1f).SetDelay(3.2f);
        effectObject[11].GetComponent<SpriteRenderer>().DOFade(0f, 0.125f).SetDelay(3.1f);


        // The earlier move toward 168 starts at 2.12 s and ends at 2.87 s, so this snap to 310
        // starts after it has finished.
        effectObject[3].transform.DOLocalMoveX(310f, 0.05f).SetDelay(3.11f);
        // Ding matches the start of effectObject[3]'s move, CubeBroken follows the jab, and
        // Explosion starts at the same time as effectObject[1] shrinks.
        Invoke("Ding", 2.12f);
        Invoke("CubeBroken", 3.15f);
        Invoke("Explosion", 3.3f);
        Invoke("RecoverCamera", 4.7f);

        effectObject[1].transform.DOScale(0f, 0.25f).SetDelay(3.3f);


        
    }

    void Ding()
    {
        audioEffect[2].Play();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Runs last in the timeline; destroying this object here ends the scene.
    /// </summary>
    void RecoverCamera()
    {
        effectObject[9].GetComponent<CameraFollow>().mixXAndY = new Vector2(0f, 0f);
        effectObject[9].GetComponent<CameraFollow>().maxXAndY = new Vector2(300f, 0f);
        effectObject[9].GetComponent<CameraFollow>().isSlideX = true;

        Destroy(gameObject);

    }

    void Explosion()
    {
        effectObject[5].active = true;
        effectObject[6].active = false;
        effectObject[0].active = false;
        effectObject[4].active = false;
        effectObject[7].active = false;
        effectObject[8].GetComponent<BoxCollider2D>().enabled = false;
        effectObject[10].active = false;

        effectObject[9].GetComponent<CameraShakeCheck>().shakeTime = 0f;

        // The int overload of Random.Range excludes its upper bound, so the index stays within 0
        // to Count-1 as long as the preset list is not empty.
        ShakePreset randomShakePreset = ProCamera2DShake.Instance.ShakePresets[Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)];
        ProCamera2DShake.Instance.Shake(randomShakePreset);
    }

    void CubeBroken()
    {
        audioEffect[0].Stop();
        audioEffect[1].Play();
        effectObject[4].active = true;
        // Clears 19 cells: columns 170 to 174 over rows -4 to -1, with (174, -1) kept.
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(174, -4, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(174, -3, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(174, -2, 0), null);

        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(173, -4, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(173, -3, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(173, -2, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(173, -1, 0), null);

        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(172, -4, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(172, -3, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(172, -2, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(172, -1, 0), null);

        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(171, -4, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(171, -3, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(171, -2, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(171, -1, 0), null);

        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(170, -4, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(170, -3, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(170, -2, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(170, -1, 0), null);

        effectObject[12].active = true;
        effectObject[6].GetComponent<MouseScript>().CancelAction1006();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The damage only counts while effectObject[0]'s scale tween toward 1 is past 0.9.
        if(collision.name == "PlayerHurtZone" && effectObject[0].transform.localScale.x > 0.9f)
        {
            // The clone is placed at the player's x but at this object's y and z.
            GameObject damagEffect = Instantiate(effectObject[5], new Vector3(collision.transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
            collision.transform.parent.GetComponent<Nell_Script>().lifeCheck.GetComponent<IsLifeCheck>().isLife = false;

            damagEffect.active = true;
            effectObject[6].GetComponent<MouseScript>().CancelAction1006();
            // Destroying the object here stops its pending Invoke calls, so RecoverCamera does not
            // run on this path.
            Destroy(gameObject);
        }
    }
}
