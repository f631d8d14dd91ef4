using UnityEngine;

public class BattleManager : MonoBehaviour
{
    public Party DadsParty;
    public Party EnemiesParty;

    void Start()
    {
        DadsParty.SetParty();
        EnemiesParty.SetParty();
    }

    public void ActionSelected(Move selectedMove, BattleUnit target)
    {
        ActionManager actionManager = FindObjectOfType<ActionManager>();

        switch (selectedMove.actionType)
        {
            case ActionType.Attack:
                actionManager.Attack(selectedMove);
                break;
            case ActionType.SpecialMove:
                actionManager.SpecialAttack(selectedMove);
                break;
            case ActionType.UseItem:
                actionManager.UseItem();
                break;
        }
    }
}
