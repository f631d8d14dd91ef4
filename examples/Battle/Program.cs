// Plays the engine's part on the Unity stand-in in stubs/: loads the title scene, turns each typed line into
// the player's click, and shows the battle after it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    public static void Main()
    {
        BattleScenes.Register();
        SceneManager.LoadScene("Title");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            // Trim drops outer spaces, but Split(' ') keeps empty words, so two spaces between
            // words give three words and the line is rejected. Every line, known or not, is
            // followed by a battle printout.
            if (!Click(line.Trim().Split(' ')))
            {
                Console.WriteLine("Not a click I know: " + line);
            }
            PrintBattle();
        }
    }

    private static bool Click(string[] words)
    {
        ToGameplay title = Object.FindObjectOfType<ToGameplay>();
        // play works only while the title scene is loaded, since the battle scene has no
        // ToGameplay to find.
        if (words[0] == "play" && words.Length == 1 && title != null)
        {
            title.GetComponent<Button>().onClick.Invoke();
            return true;
        }
        MenuManager menu = Object.FindObjectOfType<MenuManager>();
        // Every other click needs the battle's MenuManager and a second word that parses as a
        // non-negative number, such as "attack 0".
        if (menu == null || words.Length != 2 || !int.TryParse(words[1], out int index) || index < 0)
        {
            return false;
        }
        GameObject[] targets = menu.GetButtonsReference();
        // target indexes MenuManager's buttons; an index past them falls through, and with no
        // target case in the switch it ends false.
        if (words[0] == "target" && index < targets.Length)
        {
            targets[index].GetComponent<Button>().onClick.Invoke();
            return true;
        }
        // The index picks a dad in party order: "special 2" calls SelectSpecialAttackTarget with
        // Phil, the third dad BattleScenes builds.
        BattleUnit[] dads = menu.GetComponent<BattleManager>().DadsParty.GetParty();
        if (index >= dads.Length)
        {
            return false;
        }
        switch (words[0])
        {
            case "attack": menu.SelectAttackTarget(dads[index]); return true;
            case "special": menu.SelectSpecialAttackTarget(dads[index]); return true;
            case "defend": menu.SelectSelfAsDefendTarget(dads[index]); return true;
            case "item": menu.ShowItemList(dads[index]); return true;
            case "select": menu.SelectTarget(dads[index]); return true;
        }
        return false;
    }

    private static void PrintBattle()
    {
        BattleManager battle = Object.FindObjectOfType<BattleManager>();
        if (battle == null)
        {
            // On the title scene there is nothing to print.
            return;
        }
        foreach (BattleUnit unit in battle.DadsParty.GetParty().Concat(battle.EnemiesParty.GetParty()))
        {
            Console.WriteLine($"  {unit.Name}: HP {unit.CurrentHp}/{unit.MaxHp}, MP {unit.CurrentMp}/{unit.MaxMp}" + (unit.IsUnitDead ? ", dead" : "") + (unit.IsDefending ? ", defending" : ""));
        }
        // A dad is listed when his Target child is active; the name shown is that child's parent,
        // the dad's own object.
        var targets = Utils.FindChildrenWithTag(battle.gameObject, "Player").Where(child => child.name == "Target" && child.activeSelf);
        Console.WriteLine("  Active targets: " + string.Join(", ", targets.Select(target => target.transform.parent.gameObject.name)));
    }
}
