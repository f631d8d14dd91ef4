/*
 * Hides both targeting panels, then keeps active only the child tagged Player that is named Target
 * and whose parent matches the unit's name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class MenuManager : MonoBehaviour
{
    //Selects a target from the party, should be called by a button
    public void SelectTarget(BattleUnit unit)
    {
        targetUIFriend.SetActive(false);
        targetUIEnemy.SetActive(false);

        List<GameObject> children = Utils.FindChildrenWithTag(gameObject, "Player");

        foreach (GameObject child in children)
        {
            // Matching is by GameObject name, so each unit's Name must equal its parent object's
            // name for its marker to show.
            if (child.name == "Target" && child.transform.parent.gameObject.name == unit.Name) child.SetActive(true);
            else child.SetActive(false);
        }
    }

    public void ShowItemList()
    {
    }

    public void ShowSpecialAttackList(BattleUnit unit)
    {
    }
}
