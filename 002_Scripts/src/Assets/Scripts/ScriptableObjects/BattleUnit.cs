using UnityEngine;

[CreateAssetMenu(fileName = "GenericUnit", menuName = "ScriptableObjects/Units", order = 1)]
public class BattleUnit : ScriptableObject
{
    public int MaxHp; // aka ego points
    public string Name;
    int _currentHp;
    public int MaxMp;
    int _currentMp;
    public int Speed;
    public int BaseAttack;
    public Move[] Attacks;
    public Move[] SpecialAttacks;
    public bool IsPlayerUnit;
    public bool IsUnitDead { get; set; } = false;
    public bool IsDefending { get; set; } = false;
    public HumorType unitHumorType;
    public int CurrentHp
    {
        get
        {
            return _currentHp;
        }
        set
        {
            _currentHp = value;
            if (_currentHp <= 0)
            {
                IsUnitDead = true;
            }
        }
    }
    public int CurrentMp
    {
        get
        {
            return _currentMp;
        }
        set
        {
            _currentMp = value;
            if (_currentMp < 0)
            {
                _currentMp = 0;
            }
        }
    }

    public Move ChooseRandomMove()
    {
        int randomIndex = Random.Range(0, Attacks.Length);
        return Attacks[randomIndex];
    }
}
