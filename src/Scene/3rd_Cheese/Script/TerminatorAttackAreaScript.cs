/// <summary>
/// 终结者攻击范围：玩家进入范围时 isActive
/// </summary>
public class TerminatorAttackAreaScript : LeoTerminatorAttackAreaCheckScript
{
    public bool isActive => isAttackArea;
}
