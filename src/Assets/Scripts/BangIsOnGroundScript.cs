/*
 * Reacts to a boss touching and leaving ground colliders, reading and driving the shared state of
 * a BossBangActionScript. When the boss falls into one of three named tilemap colliders, it sets a
 * camera shake time and, by action number (1, 3 or 6) and jump count, plays the landing sound,
 * flashes a gold effect, makes six mice jump, spawns shock waves and an apple box, or swaps tiles
 * named "redblock" under the landing spot for another tile. When the boss leaves the third
 * collider during action 6, tiles named "redblockbroken" under it are cleared and a prefab is
 * spawned one row above each.
 */
using UnityEngine;
using UnityEngine.Tilemaps;
using DG.Tweening;

public class BangIsOnGroundScript : MonoBehaviour
{
    /// <summary>
    /// Source of the boss state used here: velocity, actionNumber, JumpCount, shake timer, sound,
    /// gold effect, wave prefabs and apple box.
    /// </summary>
    public BossBangActionScript bossBangActionScript;
	/// <summary>
	/// Tile written over cells whose current tile is named "redblock" when the boss lands during
	/// action 6.
	/// </summary>
	[SerializeField]TileBase tile;
    [SerializeField]Tilemap tilemap;
    /// <summary>
    /// Indexed from 0 to 5 on action 1 landings, so it needs at least six entries, each carrying a
    /// Boss1_5MouseScript.
    /// </summary>
    [SerializeField]GameObject[] mouseGroup;
    [SerializeField]AI_RobotCreateScript aI_RobotCreateScript;
    /// <summary>
    /// Prefab spawned one row above each "redblockbroken" cell that is cleared on exit.
    /// </summary>
    [SerializeField]GameObject redbolck;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Nothing happens unless the collider name matches and the boss is moving down, so touching
    /// the ground while rising does not count as a landing.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.name == "ColliderTilemapP1"||collision.name == "ColliderTilemapP2"||collision.name == "ColliderTilemapP3"
        )
        {
            if(bossBangActionScript.rigidbody2D.velocity.y<0)
            {
                if(bossBangActionScript.actionNumber==1)
                {
                    // The same 0.25 shake is set in the action 3 and action 6 branches too.
                    bossBangActionScript.cameraShakeCheck.shakeTime=0.25f;
                    if(bossBangActionScript.JumpCount>=0)
                   {
                    bossBangActionScript.bangSound.Play();
                   }
                   if(bossBangActionScript.JumpCount==1)
                   {
                       // Shown at full alpha at once, then faded to zero over one second.
                       bossBangActionScript.goldBang.active=true;
                       bossBangActionScript.goldBang.GetComponent<SpriteRenderer>().DOFade(1,0);
                       bossBangActionScript.goldBang.GetComponent<SpriteRenderer>().DOFade(0,1);
                       
                   }
                if (bossBangActionScript.JumpCount==0)
                {
                   // goldBang is switched off on each of the six passes, which leaves it inactive
                   // once all six mice have jumped.
                   for(int i=0;i<6;i++)
                   {
                       mouseGroup[i].GetComponent<Boss1_5MouseScript>().Jump();
                       bossBangActionScript.goldBang.active=false;
                   }
                    
                }
                }
                if(bossBangActionScript.actionNumber==3)
                {
                    bossBangActionScript.cameraShakeCheck.shakeTime=0.25f;
                    if(bossBangActionScript.JumpCount>=0)
                   {
                    bossBangActionScript.bangSound.Play();
                   }
                   if(bossBangActionScript.JumpCount==1)
                   {
                       bossBangActionScript.goldBang.active=true;
                       bossBangActionScript.goldBang.GetComponent<SpriteRenderer>().DOFade(1,0);
                       bossBangActionScript.goldBang.GetComponent<SpriteRenderer>().DOFade(0,1);
                       
                   }
                // A normal wave spawns at y -27 on every landing with JumpCount at least 1, and
                // the larger wave spawns at y -25.5 only when JumpCount is 0.
                if (bossBangActionScript.actionNumber==3&&bossBangActionScript.JumpCount>=1)
                {
                Instantiate(bossBangActionScript.bangwave, new Vector3(bossBangActionScript.transform.position.x,-27f,bossBangActionScript.transform.position.z), Quaternion.identity);
                   
                }
                else if (bossBangActionScript.actionNumber==3&&bossBangActionScript.JumpCount==0)
                {
                   Instantiate(bossBangActionScript.superBangWave, new Vector3(bossBangActionScript.transform.position.x,-25.5f,bossBangActionScript.transform.position.z), Quaternion.identity); 
                    // The integer overload returns 0 to 9, so values 6 to 9 (four in ten) put the
                    // box at x 96 and values 0 to 5 (six in ten) put it at x 120.
                    if(Random.RandomRange(0,10)>5)
                    {
                    // The velocity is zeroed before the box is moved and activated, so it starts
                    // its drop from rest.
                    bossBangActionScript.appleBox.GetComponent<Rigidbody2D>().velocity=new Vector2(0,0);
                    bossBangActionScript.appleBox.transform.position=new Vector3(96,-12,0);
                    bossBangActionScript.appleBox.active=true;
                    }
                    else
                    {
                    bossBangActionScript.appleBox.GetComponent<Rigidbody2D>().velocity=new Vector2(0,0);
                    bossBangActionScript.appleBox.transform.position=new Vector3(120,-12,0);
                    bossBangActionScript.appleBox.active=true;
                    }
                    aI_RobotCreateScript.GroupJump();
                    
                   
                }
                }
                if(bossBangActionScript.actionNumber==6)
                {
                    bossBangActionScript.cameraShakeCheck.shakeTime=0.25f;
                if(bossBangActionScript.JumpCount>=0) 
                {
                bossBangActionScript.bangSound.Play();
                if(bossBangActionScript.JumpCount>=0)
                {
                // Takes the first two decimal digits of x. For example, x = 12.75 gives 1275 % 100
                // = 75. Because C# % keeps the sign, a negative x gives a negative value here, and
                // that value takes the a <= 50 branch.
                int a=(int)(transform.position.x * 100) % 100;
               
                    // The cell under the boss is always checked. Values of 75 and above also check
                    // the cell to the right, and values of 25 and below also check the cell to the
                    // left. For example, x = 12.75 checks cells 12 and 13, x = 12.25 checks cells
                    // 12 and 11, and x = 12.5 checks only cell 12.
                    if(a>50)
                    {
                        
                        // Cells come from truncating the position to int and going four rows down.
                        // Only cells whose tile is named "redblock" are replaced, and the
                        // null-conditional makes an empty cell fail the check.
                        if (tilemap.GetTile(new Vector3Int((int)transform.position.x, (int)transform.position.y-4, (int)transform.position.z))?.name=="redblock")
                        {
                           tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)transform.position.y-4, (int)transform.position.z), tile);
                            
                        }
                        if(a>=75)
                        {
                            if (tilemap.GetTile(new Vector3Int((int)transform.position.x+1, (int)transform.position.y-4, (int)transform.position.z))?.name=="redblock")
                        {
                            tilemap.SetTile(new Vector3Int((int)transform.position.x+1, (int)transform.position.y-4, (int)transform.position.z), tile);
                            
                        }
                        }
                        
                        
                    }
                    
                    else if(a<=50)
                    {
                        if (tilemap.GetTile(new Vector3Int((int)transform.position.x, (int)transform.position.y-4, (int)transform.position.z))?.name=="redblock")
                        {
                            tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)transform.position.y-4, (int)transform.position.z), tile);
                            
                        }
                         if(a<=25)
                        {
                            if (tilemap.GetTile(new Vector3Int((int)transform.position.x-1, (int)transform.position.y-4, (int)transform.position.z))?.name=="redblock")
                        {
                            tilemap.SetTile(new Vector3Int((int)transform.position.x-1, (int)transform.position.y-4, (int)transform.position.z), tile);
                            
                        }
                        }
                             
                    }
                }
            }
           }
              
            }
        }
        
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        // Exit handling runs only for the third collider during action 6, and it is skipped when
        // JumpCount is negative or equal to 4.
        if (bossBangActionScript.actionNumber==6   && collision.name== "ColliderTilemapP3" &&bossBangActionScript.JumpCount>=0  &&bossBangActionScript.JumpCount!=4)
        {
            // This step uses the tenths digit instead of two digits. For example, x = 12.75 gives
            // 127 % 10 = 7, which checks cells 12 and 13, and x = 12.5 gives 5, which checks cells
            // 12 and 11. So the side chosen on exit can differ from the side chosen on landing.
            int a=(int)(transform.position.x * 10) % 10;
               
                    if(a>5)
                    {
                        
                        if (tilemap.GetTile(new Vector3Int((int)transform.position.x, (int)transform.position.y-4, (int)transform.position.z))?.name=="redblockbroken")
                        {
                         
                            
                           // The cell is emptied and the prefab is placed one row higher (y - 3)
                           // at the same column, so the object stands where the tile's top was.
                           tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)transform.position.y-4, (int)transform.position.z), null);
                        
                            Instantiate(redbolck, new Vector3Int((int)transform.position.x, (int)transform.position.y-3, (int)transform.position.z), Quaternion.identity);
                            
                        }
                        if (tilemap.GetTile(new Vector3Int((int)transform.position.x+1, (int)transform.position.y-4, (int)transform.position.z))?.name=="redblockbroken")
                        {
                           tilemap.SetTile(new Vector3Int((int)transform.position.x+1, (int)transform.position.y-4, (int)transform.position.z), null);
                            Instantiate(redbolck, new Vector3Int((int)transform.position.x+1, (int)transform.position.y-3, (int)transform.position.z), Quaternion.identity);
                        }
                        
                        
                    }
                    
                    else if(a<=5)
                    {
                        if (tilemap.GetTile(new Vector3Int((int)transform.position.x, (int)transform.position.y-4, (int)transform.position.z))?.name=="redblockbroken")
                        {
                            
                             tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)transform.position.y-4, (int)transform.position.z), null);
                            tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)transform.position.y-4, (int)transform.position.z), null);
                             Instantiate(redbolck, new Vector3Int((int)transform.position.x, (int)transform.position.y-3, (int)transform.position.z), Quaternion.identity);
                        }
                        if (tilemap.GetTile(new Vector3Int((int)transform.position.x-1, (int)transform.position.y-4, (int)transform.position.z))?.name=="redblockbroken")
                        {
                            
                            tilemap.SetTile(new Vector3Int((int)transform.position.x-1, (int)transform.position.y-4, (int)transform.position.z), null);
                            tilemap.SetTile(new Vector3Int((int)transform.position.x-1, (int)transform.position.y-4, (int)transform.position.z), null);
                            Instantiate(redbolck, new Vector3Int((int)transform.position.x-1, (int)transform.position.y-3, (int)transform.position.z), Quaternion.identity);
                            
                        }
                             
                    }
        }
    }
}
