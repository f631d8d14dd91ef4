using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in keeps the loaded scene in statics
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RulesTests
{
    [Fact]
    public void HpAtOrBelowZeroKillsAndMpStopsAtZero()
    {
        BattleUnit unit = ScriptableObject.CreateInstance<BattleUnit>();
        unit.CurrentHp = 1;
        Assert.False(unit.IsUnitDead);
        unit.CurrentHp = 0;
        Assert.True(unit.IsUnitDead);
        unit.CurrentMp = 2;
        unit.CurrentMp -= 5;
        Assert.Equal(0, unit.CurrentMp);
    }

    [Fact]
    public void SetPartyRestoresUnitsAndBattleIsOverOnlyWhenAllAreDead()
    {
        BattleUnit first = ScriptableObject.CreateInstance<BattleUnit>();
        BattleUnit second = ScriptableObject.CreateInstance<BattleUnit>();
        Party party = new GameObject("Party").AddComponent<Party>();
        typeof(Party).GetField("_unitParty", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(party, new[] { first, second });
        first.CurrentHp = -3;
        party.SetParty();
        Assert.Equal((30, 18, false), (first.CurrentHp, first.CurrentMp, first.IsUnitDead));
        Assert.False(party.CheckBattleOver());
        first.CurrentHp = 0;
        Assert.False(party.CheckBattleOver());
        second.CurrentHp = -1;
        Assert.True(party.CheckBattleOver());
    }
}
