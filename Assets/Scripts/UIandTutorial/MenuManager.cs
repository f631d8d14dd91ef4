/*
 * Turns the player's menu choices into actions for the sibling BattleManager component. Friend
 * target buttons come first and enemy buttons after, and a button's position in that combined list
 * picks its target. Attack and special selection rewire every target button so that the next click
 * submits the move, while item and defend submit at once with the acting unit as target.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine;

public partial class MenuManager : MonoBehaviour
{
    public GameObject targetUIFriend;
    public GameObject targetUIEnemy;
    private BattleManager _battleManager;
    
    void Start()
    {
        // BattleManager must sit on the same GameObject, or this stays null and every selection
        // fails.
        _battleManager = GetComponent<BattleManager>();
    }
    
    public GameObject[] GetButtonsReference()
    {
        List<GameObject> playerUI = targetUIFriend.GetComponentsInChildren<Button>().Select(button => button.gameObject).ToList();
        List<GameObject> enemyUI = targetUIEnemy.GetComponentsInChildren<Button>().Select(button => button.gameObject).ToList();
        
        return playerUI.Concat(enemyUI).ToArray();
    }
    
    public void SelectAttackTarget(BattleUnit unit)
    {
        foreach (var (button, index) in GetButtonsReference().Select((button, index) => (button, index)))
        {
            button.GetComponent<Button>().onClick.RemoveAllListeners();
            button.GetComponent<Button>().onClick.AddListener(() =>
            {
                // Indices 0 to 3 map to the player party and 4 onward to enemies, so the friend
                // panel must hold exactly four buttons in party order; button 6, for example,
                // targets enemy 2.
                BattleUnit target = index <= 3 ? _battleManager.DadsParty.GetParty()[index] : _battleManager.EnemiesParty.GetParty()[index-4];
                button.GetComponent<Button>().OnDeselect(null);
                unit.Attacks[0].actingUnit = unit;
                _battleManager.ActionSelected(unit.Attacks[0], target);
                // Clearing the listeners after the click means a second click does nothing until a
                // new selection rewires the buttons.
                button.GetComponent<Button>().onClick.RemoveAllListeners();
            });
        }
    }

    public void ShowItemList(BattleUnit unit)
    {
        Debug.Log("Item used!");
        unit.Item.actingUnit = unit;
        _battleManager.ActionSelected(unit.Item, unit);
    }
    
    public void SelectSpecialAttackTarget(BattleUnit unit)
    {
        foreach (var (button, index) in GetButtonsReference().Select((button, index) => (button, index)))
        {
            button.GetComponent<Button>().onClick.RemoveAllListeners();
            button.GetComponent<Button>().onClick.AddListener(() =>
            {
                BattleUnit target = index <= 3 ? _battleManager.DadsParty.GetParty()[index] : _battleManager.EnemiesParty.GetParty()[index-4];
                unit.SpecialAttacks[0].actingUnit = unit;
                _battleManager.ActionSelected(unit.SpecialAttacks[0], target);
            });
        }
    }

    public void SelectSelfAsDefendTarget(BattleUnit unit)
    {
        unit.Defend.actingUnit = unit;
        _battleManager.ActionSelected(unit.Defend, unit);
    }
}
