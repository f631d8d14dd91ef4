/*
 * Describes one battle action as an asset: cost, damage, humor and action kind, plus acting and
 * target units that callers write onto the shared asset before use.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Move", menuName = "ScriptableObjects/Moves", order = 1)]
public class Move : ScriptableObject
{
    public BattleUnit actingUnit = null;
    public string MoveName;
    public string Description;
    public int MpCost;
    public HumorType MoveHumorType = HumorType.cringe;
    public int Damage;
    public BattleUnit targetUnit = null;
    public ActionType actionType = ActionType.Attack;
}
