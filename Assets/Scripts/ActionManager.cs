/*
 * Applies a move's effects directly to unit stats. Attacks subtract damage from the target's HP,
 * special attacks also spend the actor's MP, and items restore the target to full HP.
 */
using UnityEngine;

public class ActionManager : MonoBehaviour
{
    public void Attack(Move move)
    {
        move.targetUnit.CurrentHp -= move.Damage;
    }

    public void SpecialAttack(Move move)
    {
        move.actingUnit.CurrentMp -= move.MpCost;
        move.targetUnit.CurrentHp -= move.Damage;
    }

    public void Defend(BattleUnit unit)
    {
        unit.IsDefending = true;
    }

    public void UseItem(Move move)
    {
        move.targetUnit.CurrentHp = move.targetUnit.MaxHp;
    }
}
