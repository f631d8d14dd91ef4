// The engine's part, as Unity's scenes and assets would hold them: builds the title scene and the battle scene
// ("TestUI") on the Unity stand-in in stubs/, and sets private [SerializeField] fields as Unity's loader does.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class BattleScenes
{
    public static void Register()
    {
        // SceneManager.LoadScene indexes this dictionary and throws KeyNotFoundException for a
        // name not put here, so Register must run before the first LoadScene. Assigning by indexer
        // overwrites, so the tests can call it again and again.
        SceneManager.Scenes["Title"] = BuildTitle;
        SceneManager.Scenes["TestUI"] = BuildBattle;
    }

    public static void SetField(object target, string field, object value)
    {
        // This fills private [SerializeField] fields in place of Unity's loader. It finds only
        // non-public instance fields declared on the target's own type. For any other name
        // GetField returns null and SetValue throws NullReferenceException. The tests also use it
        // to force chanceOfSpecialAttack.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    private static void BuildTitle()
    {
        GameObject play = new GameObject("Play");
        // The Button and the ToGameplay it calls share one GameObject, so code that finds
        // ToGameplay can reach the button through GetComponent<Button>, as Program.Click and the
        // tests do.
        play.AddComponent<Button>().onClick.AddListener(play.AddComponent<ToGameplay>().ChangeScene);
    }

    private static void BuildBattle()
    {
        // All of this runs inside LoadScene before any Awake or Start, so the parties, clips and
        // panels assigned below are in place when the components start. Their Awake and Start
        // calls follow the order in which they are added here.
        GameObject battle = new GameObject("Battle");
        BattleManager battleManager = battle.AddComponent<BattleManager>();
        MenuManager menuManager = battle.AddComponent<MenuManager>();
        battle.AddComponent<ActionManager>();
        // Index 0 to 3 are the dads' clips, 4 to 6 the enemies'
        string[] clips = { "pun", "blackHumor", "cringe", "doGooder", "basementDweller", "tiktoker", "genZ" };
        battle.AddComponent<JokeLines>().audioClips = clips.Select(clip => new AudioClip { name = clip }).ToArray();
        battle.AddComponent<GameManager>();
        battle.AddComponent<AudioSource>();

        // Each BuildUnit call makes fresh Move objects, so changing one unit's moves (as
        // ItemHealsTheDad does) leaves the others alone. The numbers are attack damage, special
        // damage and the special's MP cost: Gary hits for 8, or for 14 at 6 MP.
        battleManager.DadsParty = BuildParty("DadsParty",
            BuildUnit("Gary", HumorType.cringe, true, "Dad dance", 8, "Facebook post", 14, 6),
            BuildUnit("Doug", HumorType.blackHumor, true, "Grim one-liner", 9, "Funeral joke", 15, 7),
            BuildUnit("Phil", HumorType.pun, true, "Pun", 7, "Pun-ishment", 13, 5),
            BuildUnit("Ned", HumorType.doGooder, true, "Lecture", 6, "Duct tape fix", 12, 4));
        battleManager.EnemiesParty = BuildParty("EnemiesParty",
            BuildUnit("TikToker", HumorType.cringe, false, "Dance challenge", 2, "Capcut montage", 4, 6),
            BuildUnit("Basement Dweller", HumorType.blackHumor, false, "Ban hammer", 2, "Doxxing", 5, 6),
            BuildUnit("iPad Kid", HumorType.pun, false, "Fortnite emote", 1, "Skibidi marathon", 3, 6),
            BuildUnit("Zoomer", HumorType.doGooder, false, "OK Boomer", 2, "Cracked screen", 4, 6));

        // Each panel gets one child per unit, named after that unit and carrying a Button, in
        // party order.
        menuManager.targetUIFriend = BuildTargetUI("TargetUIFriend", battleManager.DadsParty);
        menuManager.targetUIEnemy = BuildTargetUI("TargetUIEnemy", battleManager.EnemiesParty);
        // Each dad gets a child of Battle named after him, holding Actions and Target children
        // tagged Player. Target starts inactive, and Program and the tests take the targeted dad
        // as the parent name of an active Target.
        foreach (BattleUnit dad in battleManager.DadsParty.GetParty())
        {
            GameObject dadUI = BuildChild(battle, dad.Name, "Untagged");
            BuildChild(dadUI, "Actions", "Player");
            BuildChild(dadUI, "Target", "Player").SetActive(false);
        }
    }

    private static Party BuildParty(string name, params BattleUnit[] units)
    {
        Party party = new GameObject(name).AddComponent<Party>();
        // Party keeps its units in a private field, filled here before Awake runs; Program and the
        // tests pick units by index into GetParty.
        SetField(party, "_unitParty", units);
        return party;
    }

    private static BattleUnit BuildUnit(string name, HumorType humorType, bool isPlayer, string attack, int damage, string special, int specialDamage, int mpCost)
    {
        BattleUnit unit = ScriptableObject.CreateInstance<BattleUnit>();
        unit.name = name;
        // Both the Object name and the unit's own Name get the same text; Program prints Name.
        unit.Name = name;
        unit.unitHumorType = humorType;
        unit.IsPlayerUnit = isPlayer;
        unit.Attacks = new[] { BuildMove(attack, ActionType.Attack, damage, 0) };
        unit.SpecialAttacks = new[] { BuildMove(special, ActionType.SpecialMove, specialDamage, mpCost) };
        unit.Defend = BuildMove("Cargo pants", ActionType.Defend, 0, 0);
        // Only dads carry an item; enemies get null.
        unit.Item = isPlayer ? BuildMove("Cold one", ActionType.UseItem, 0, 0) : null;
        // Dads get 0 and enemies 30; RulesTests overrides it with 101 or 0 to force or forbid the
        // special move.
        SetField(unit, "chanceOfSpecialAttack", isPlayer ? 0 : 30);
        return unit;
    }

    private static Move BuildMove(string name, ActionType actionType, int damage, int mpCost)
    {
        Move move = ScriptableObject.CreateInstance<Move>();
        move.name = name;
        move.MoveName = name;
        move.actionType = actionType;
        move.Damage = damage;
        move.MpCost = mpCost;
        return move;
    }

    // A button a unit, for MenuManager's target buttons
    private static GameObject BuildTargetUI(string name, Party party)
    {
        GameObject panel = new GameObject(name);
        foreach (BattleUnit unit in party.GetParty())
        {
            BuildChild(panel, unit.Name, "Untagged").AddComponent<Button>();
        }
        return panel;
    }

    private static GameObject BuildChild(GameObject parent, string name, string tag)
    {
        // The tag is set after the constructor has already put the object in the loaded scene;
        // SetParent then adds it to the parent's children.
        GameObject child = new GameObject(name) { tag = tag };
        child.transform.SetParent(parent.transform);
        return child;
    }
}
