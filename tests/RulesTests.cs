/*
 * Checks the battle rules on the example's scene: loading it through the title's Play button, HP
 * and MP limits on one unit, a party's reset and battle-over check, and how an enemy picks its
 * move. LoadBattle registers the scenes and loads TestUI afresh, so each test that calls it starts
 * with full units.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The stand-in keeps the loaded scene in statics
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RulesTests
{
    // The example's battle scene, as the Play button loads it
    public static BattleManager LoadBattle()
    {
        BattleScenes.Register();
        SceneManager.LoadScene("TestUI");
        return Object.FindObjectOfType<BattleManager>();
    }

    [Fact]
    public void PlayLoadsTheBattleWithEveryUnitFresh()
    {
        BattleScenes.Register();
        SceneManager.LoadScene("Title");
        Object.FindObjectOfType<ToGameplay>().GetComponent<Button>().onClick.Invoke();
        BattleManager battle = Object.FindObjectOfType<BattleManager>();
        // Loading TestUI cleared the title scene, so its ToGameplay is gone.
        Assert.Null(Object.FindObjectOfType<ToGameplay>());
        Assert.All(battle.DadsParty.GetParty().Concat(battle.EnemiesParty.GetParty()),
            unit => Assert.Equal((unit.MaxHp, unit.MaxMp, false), (unit.CurrentHp, unit.CurrentMp, unit.IsUnitDead)));

        // Index 2 is Phil; selecting him should leave exactly one active Target, under Phil's
        // object.
        battle.GetComponent<MenuManager>().SelectTarget(battle.DadsParty.GetParty()[2]);
        var targets = Utils.FindChildrenWithTag(battle.gameObject, "Player").Where(child => child.name == "Target" && child.activeSelf);
        Assert.Equal("Phil", Assert.Single(targets).transform.parent.gameObject.name);
    }

    [Fact]
    public void HpAtOrBelowZeroKillsAndMpStopsAtZero()
    {
        BattleUnit unit = ScriptableObject.CreateInstance<BattleUnit>();
        unit.CurrentHp = 1;
        Assert.False(unit.IsUnitDead);
        unit.CurrentHp = 0;
        Assert.True(unit.IsUnitDead);
        unit.CurrentMp = 2;
        // Two minus five is expected to stop at 0, not -3.
        unit.CurrentMp -= 5;
        Assert.Equal(0, unit.CurrentMp);
    }

    [Fact]
    public void SetPartyRestoresUnitsAndBattleIsOverOnlyWhenAllAreDead()
    {
        Party party = LoadBattle().EnemiesParty;
        BattleUnit[] units = party.GetParty();
        units[0].CurrentHp = -3;
        units[0].CurrentMp = 0;
        party.SetParty();
        Assert.Equal((units[0].MaxHp, units[0].MaxMp, false), (units[0].CurrentHp, units[0].CurrentMp, units[0].IsUnitDead));
        foreach (BattleUnit unit in units.Skip(1))
        {
            unit.CurrentHp = 0;
        }
        // Unit 0 is back at full HP, so the party still lives; at -1 it counts as dead like the
        // others at 0.
        Assert.False(party.CheckBattleOver());
        units[0].CurrentHp = -1;
        Assert.True(party.CheckBattleOver());
    }

    [Fact]
    public void EnemyTakesItsSpecialAttackOnlyWhenTheChanceHitsAndMpAllows()
    {
        BattleUnit enemy = LoadBattle().EnemiesParty.GetParty()[0];
        // With 101 the special attack is expected every time MP allows. With MP exactly at the
        // cost the test expects the plain attack, and 0 rules out the special even at full MP.
        BattleScenes.SetField(enemy, "chanceOfSpecialAttack", 101);
        Assert.Same(enemy.SpecialAttacks[0], enemy.ChooseRandomMove());
        enemy.CurrentMp = enemy.SpecialAttacks[0].MpCost;
        Assert.Same(enemy.Attacks[0], enemy.ChooseRandomMove());
        enemy.CurrentMp = enemy.MaxMp;
        BattleScenes.SetField(enemy, "chanceOfSpecialAttack", 0);
        Assert.Same(enemy.Attacks[0], enemy.ChooseRandomMove());
    }
}
