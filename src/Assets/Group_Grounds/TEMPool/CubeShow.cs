/*
 * Fades the sprite in at one alpha unit per second, so it takes one second starting from alpha 0.
 * Once it is fully opaque, it places tile[1] in the tilemap at the cell that contains the world
 * position vector3Int and then destroys this object.
 */
using UnityEngine;

public class CubeShow : MonoBehaviour
{
    [SerializeField] private TilemapScript tilemapScript;
    [SerializeField] private SpriteRenderer spriteRenderer;
    [SerializeField] private Vector3Int vector3Int;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        spriteRenderer.color = new Color(spriteRenderer.color.r, spriteRenderer.color.g, spriteRenderer.color.b,
            spriteRenderer.color.a + 1.0f * Time.deltaTime);

        if (spriteRenderer.color.a >= 1.0f)
        {
            Vector3Int vector3Int1 = tilemapScript.grid.WorldToCell(vector3Int);

            tilemapScript.tilemap.SetTile(vector3Int1, tilemapScript.tile[1]);
            Destroy(gameObject);
        }
    }
}
