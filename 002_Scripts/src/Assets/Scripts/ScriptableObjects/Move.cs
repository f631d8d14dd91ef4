using UnityEngine;

public enum ActionType
{
    Attack,
    Defend,
    SpecialMove,
    UseItem
}

[CreateAssetMenu(fileName = "Move", menuName = "ScriptableObjects/Moves", order = 1)]
public class Move : ScriptableObject
{
    public BattleUnit actingUnit;
    public string MoveName;
    public string Description;
    public int MpCost;
    public HumorType MoveHumorType;
    public int Damage;
    public BattleUnit targetUnit;
    public ActionType actionType;
}
