using System.Collections.Generic;
using UnityEngine;

public class Utils
{
    public static List<GameObject> FindChildrenWithTag(GameObject parent, string tag)
    {
        List<GameObject> taggedChildren = new List<GameObject>();

        foreach (Transform t in parent.transform)
        {
            if (t.CompareTag(tag)) taggedChildren.Add(t.gameObject);
        }

        return taggedChildren;
    }
}
