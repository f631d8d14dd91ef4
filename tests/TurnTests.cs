/*
 * Plays whole turns on a fresh battle scene and checks what they do to HP, MP and the log. xUnit
 * builds a new TurnTests for each test, so the field initializer reloads the scene every time.
 * Capture redirects Console.Out because the stub's Debug.Log and PlayOneShot write there, which
 * lets the tests read joke lines, clip names and win or loss messages. ClickTarget presses a
 * MenuManager button by index; the tests use 4 and 5 for the first two enemies.
 */
using System;
using System.Linq;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TurnTests
{
    private readonly BattleManager _battle = RulesTests.LoadBattle();
    private MenuManager Menu => _battle.GetComponent<MenuManager>();
    private BattleUnit Dad => _battle.DadsParty.GetParty()[0];

    // What Debug.Log shows while the action runs
    public static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            // The console is restored in finally, so an action that throws does not swallow later
            // output.
            Console.SetOut(console);
        }
        return log.ToString();
    }

    public static void ClickTarget(MenuManager menu, int index)
    {
        menu.GetButtonsReference()[index].GetComponent<Button>().onClick.Invoke();
    }

    [Fact]
    public void AttackHurtsTheClickedTargetWithTheDadsLineAndClip()
    {
        BattleUnit enemy = _battle.EnemiesParty.GetParty()[0];
        Menu.SelectAttackTarget(Dad);
        string log = Capture(() => ClickTarget(Menu, 4));
        // Gary's attack does 8, so the first enemy ends at MaxHp minus 8. His humor type is
        // cringe, so the line and the clip come from the cringe set.
        Assert.Equal(enemy.MaxHp - Dad.Attacks[0].Damage, enemy.CurrentHp);
        Assert.Equal(HumorType.cringe, Dad.unitHumorType);
        Assert.Contains(_battle.GetComponent<JokeLines>().cringeNormalAttacks, line => log.Contains(Dad.Name + ": " + line));
        Assert.Contains("(plays cringe)", log);
    }

    [Fact]
    public void SpecialAttackCostsTheActorMpAndHurtsTheTarget()
    {
        BattleUnit enemy = _battle.EnemiesParty.GetParty()[1];
        Menu.SelectSpecialAttackTarget(Dad);
        ClickTarget(Menu, 5);
        Assert.Equal(Dad.MaxMp - Dad.SpecialAttacks[0].MpCost, Dad.CurrentMp);
        Assert.Equal(enemy.MaxHp - Dad.SpecialAttacks[0].Damage, enemy.CurrentHp);
    }

    [Fact]
    public void DefendMakesTheDadDefend()
    {
        Menu.SelectSelfAsDefendTarget(Dad);
        Assert.True(Dad.IsDefending);
    }

    [Fact]
    public void ItemHealsTheDad()
    {
        // The enemies' answers do no harm here
        foreach (BattleUnit enemy in _battle.EnemiesParty.GetParty())
        {
            // Zero damage keeps the enemies' turn from undoing the heal, so HP 4 should come back
            // to MaxHp.
            enemy.Attacks[0].Damage = 0;
            enemy.SpecialAttacks[0].Damage = 0;
        }
        Dad.CurrentHp = 4;
        Menu.ShowItemList(Dad);
        Assert.Equal(Dad.MaxHp, Dad.CurrentHp);
    }

    [Fact]
    public void EnemiesAnswerADadsAction()
    {
        Menu.SelectAttackTarget(Dad);
        string log = Capture(() => ClickTarget(Menu, 4));
        Assert.All(_battle.EnemiesParty.GetParty(), enemy => Assert.Contains(enemy.Name + ": ", log));
        Assert.True(_battle.DadsParty.GetParty().Sum(dad => dad.CurrentHp) < _battle.DadsParty.GetParty().Sum(dad => dad.MaxHp));
    }

    [Fact]
    public void BattleIsWonOnceWhenTheLastEnemyDies()
    {
        BattleUnit[] enemies = _battle.EnemiesParty.GetParty();
        foreach (BattleUnit enemy in enemies.Skip(1))
        {
            enemy.CurrentHp = 0;
        }
        // The first attack kills enemy 0 from 1 HP. The second must not announce the win again,
        // and the dead enemies must not speak.
        enemies[0].CurrentHp = 1;
        string log = Capture(() =>
        {
            Menu.SelectAttackTarget(Dad);
            ClickTarget(Menu, 4);
            Menu.SelectAttackTarget(Dad);
            ClickTarget(Menu, 4);
        });
        Assert.Single(log.Split('\n'), line => line == "Battle won!");
        Assert.DoesNotContain(enemies[1].Name + ": ", log);
    }

    [Fact]
    public void BattleIsLostOnceWhenTheLastDadDies()
    {
        foreach (BattleUnit dad in _battle.DadsParty.GetParty().Skip(1))
        {
            dad.CurrentHp = 0;
        }
        // Defending at 1 HP, Dad is still expected to die from the enemies' answers, with "Game
        // over!" logged once.
        Dad.CurrentHp = 1;
        string log = Capture(() => Menu.SelectSelfAsDefendTarget(Dad));
        Assert.True(Dad.IsUnitDead);
        Assert.Single(log.Split('\n'), line => line == "Game over!");
    }

    [Fact]
    public void UnknownHumorTypeIsLogged()
    {
        JokeLines jokes = _battle.GetComponent<JokeLines>();
        foreach (ActionType actionType in new[] { ActionType.Attack, ActionType.SpecialMove })
        {
            // The cast value is expected to give an empty line and a logged error for both attack
            // kinds.
            string log = Capture(() => Assert.Equal("", jokes.GetActionSentence((HumorType)9, actionType, true).Item1));
            Assert.Contains("Humor type not found!", log);
        }
    }
}
