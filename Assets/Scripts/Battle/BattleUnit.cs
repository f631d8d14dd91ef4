/*
 * Defines a battle unit as a reusable asset that holds designer-set stats and moves, plus
 * per-battle HP, MP, death and defence state. Because that state lives on the asset itself, every
 * reference to the same asset shares it. The HP and MP setters keep the state consistent, and
 * ChooseRandomMove picks a move by chance.
 */
using System;
using UnityEngine;

[CreateAssetMenu(fileName = "GenericUnit", menuName = "ScriptableObjects/Units", order = 1)]
public class BattleUnit : ScriptableObject
{
    public string Name = "";
    public int MaxHp = 30;
    public int MaxMp = 18;
    public int Speed = 30;
    public int BaseAttack = 5;
    public Move[] Attacks;
    public Move[] SpecialAttacks;
    public Move Defend;
    public Move Item;
    public bool IsPlayerUnit = false;
    public HumorType unitHumorType = HumorType.cringe;
    //Chance of using the special attack is given via percentage and a random generator and a simple if statement
    [SerializeField] private int chanceOfSpecialAttack;
    
    //Attributes below are hidden and are for calculation purposes
    private bool _isUnitDead;
    private bool _isDefending;
    private int _currentHp;
    private int _currentMp;
    
    public bool IsUnitDead
    {
        get
        {
            return this._isUnitDead;
        }
        set
        {
            this._isUnitDead = value;
        }
    }
    
    public bool IsDefending
    {
        get
        {
            return this._isDefending;
        }
        set
        {
            this._isDefending = value;
        }
    }

    public int CurrentHp
    {
        get
        {
            return this._currentHp;
        }
        set
        {
            this._currentHp = value;
            // Death is latched: HP at or below zero sets the flag, but healing back above zero
            // never clears it; only assigning IsUnitDead directly does.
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
            return this._currentMp;
        }
        set
        {
            this._currentMp = value;
            // MP is clamped at zero, so spending more than is left leaves 0 rather than a negative
            // value.
            if (_currentMp < 0)
            {
                _currentMp = 0;
            }
        }
    }

    public Move ChooseRandomMove()
    {
        // Integer Random.Range excludes 101, so the roll is 0 to 100 and a chance of 30 succeeds
        // on 30 of 101 values. MP must strictly exceed the cost, so 6 MP against a cost of 6 falls
        // back to a normal attack. SpecialAttacks is indexed only after a successful roll.
        if(UnityEngine.Random.Range(0, 101) < chanceOfSpecialAttack && SpecialAttacks[0].MpCost < CurrentMp)
            return SpecialAttacks[0];
        else
        {
            int randomIndex = UnityEngine.Random.Range(0, Attacks.Length);
            return Attacks[randomIndex];
        }
    }
}
