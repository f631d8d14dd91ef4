using UnityEngine;

public class Party : MonoBehaviour
{
    public void SetParty()
    {
        
    }

    public BattleUnit[] GetParty()
    {
        BattleUnit[] battleUnits = new BattleUnit[0];
        return battleUnits;
    }

    public bool CheckBattleOver()
    {
        int unitCounter = 0;
        foreach (BattleUnit battleUnit in GetParty())
        {
            {
                if (battleUnit.IsUnitDead)
                {
                    unitCounter++;
                }
            }
        }

        return unitCounter == GetParty().Length;
    }
}
