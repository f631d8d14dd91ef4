/*
 * Keeps a party of unit assets, restores them to full for a battle, and reports whether all of
 * them are dead.
 */
using UnityEngine;

public class Party : MonoBehaviour
{
    [SerializeField] private BattleUnit[] _unitParty;
    public void SetParty()
    {
        foreach (BattleUnit unit in _unitParty)
        {
            unit.CurrentHp = unit.MaxHp;
            unit.CurrentMp = unit.MaxMp;
            // An explicit reset is needed because restoring HP does not clear the death flag.
            unit.IsUnitDead = false;
        }
    }
    
    public BattleUnit[] GetParty()
    {
        return _unitParty;
    }

    public bool CheckBattleOver()
    {
        foreach (BattleUnit unit in _unitParty)
        {
            if (!unit.IsUnitDead)
            {
                return false;
            }
        }

        // An empty party also counts as defeated.
        return true;
    }
}
