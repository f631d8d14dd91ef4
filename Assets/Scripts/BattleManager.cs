/*
 * Runs a battle between two parties. Each selected move is dispatched by action type, a humor line
 * is logged and its clip played, and then both parties are checked for defeat. After a player unit
 * acts, each living enemy replies through the same method. Once either party falls, a flag blocks
 * further actions and GameManager is told the result.
 */
using System.Linq;
using UnityEngine;

public class BattleManager : MonoBehaviour
{
    public Party DadsParty;
    public Party EnemiesParty;
    private bool _isBattleOver;

    void Start()
    {
        DadsParty.SetParty();
        EnemiesParty.SetParty();
    }

    public void ActionSelected(Move selectedMove, BattleUnit target)
    {
        // Once set, every later call returns here, including enemies still queued in EnemiesTurn.
        if (_isBattleOver)
        {
            return;
        }
        ActionManager actionManager = FindObjectOfType<ActionManager>();
        selectedMove.targetUnit = target;

        switch (selectedMove.actionType)
        {
            case ActionType.Attack:
                actionManager.Attack(selectedMove);
                break;
            case ActionType.Defend:
                // Defend marks the target argument, not actingUnit.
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

        // Enemies are checked first, so if both parties fall from one move, the battle counts as
        // won.
        if (EnemiesParty.CheckBattleOver())
        {
            _isBattleOver = true;
            GameManager.Instance.BattleWon();
        }
        else if (DadsParty.CheckBattleOver())
        {
            _isBattleOver = true;
            GameManager.Instance.GameOver();
        }
        else if (actingUnit.IsPlayerUnit)
        {
            // Only a player's move triggers the enemy reply. Enemy moves re-enter here with
            // IsPlayerUnit false, so the recursion goes only one level deep.
            EnemiesTurn();
        }
    }

    // Each living enemy answers a dad's action with its own move, aimed at a random living dad
    private void EnemiesTurn()
    {
        foreach (BattleUnit enemy in EnemiesParty.GetParty())
        {
            if (!enemy.IsUnitDead && !_isBattleOver)
            {
                BattleUnit[] dads = DadsParty.GetParty().Where(dad => !dad.IsUnitDead).ToArray();
                Move move = enemy.ChooseRandomMove();
                move.actingUnit = enemy;
                ActionSelected(move, dads[Random.Range(0, dads.Length)]);
            }
        }
    }
}
