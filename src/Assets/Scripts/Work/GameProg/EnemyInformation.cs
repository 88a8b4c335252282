/*
 * An asset holding one set of enemy stat values, created from the
 * ScriptableObject/CreateNewEnemyInformation menu.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "ScriptableObject/CreateNewEnemyInformation")]
public class EnemyInformation : ScriptableObject {
    public int hp;
    public int sp;
    public int en;
    public int atk;
    public int def;
    public float jumpForce;
    public float moveSpeed;
    public float gravity;
}
