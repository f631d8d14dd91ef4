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
        selectedMove.targetUnit = target;

        switch (selectedMove.actionType)
        {
            case ActionType.Attack:
                actionManager.Attack(selectedMove);
                break;
            case ActionType.Defend:
                actionManager.Defend(target);
                break;
            case ActionType.SpecialMove:
                actionManager.SpecialAttack(selectedMove);
                break;
            case ActionType.UseItem:
                actionManager.UseItem(selectedMove);
                break;
        }

        BattleUnit actingUnit = selectedMove.actingUnit;
        System.Tuple<string, AudioClip> sentence = FindObjectOfType<JokeLines>().GetActionSentence(actingUnit.unitHumorType, selectedMove.actionType, actingUnit.IsPlayerUnit);
        Debug.Log(actingUnit.Name + ": " + sentence.Item1);
        GetComponent<AudioSource>().PlayOneShot(sentence.Item2);
    }
}
