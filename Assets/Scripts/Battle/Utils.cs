/*
 * Collects the parent and its active descendants whose tag matches, in hierarchy order.
 * GetComponentsInChildren includes the parent's own Transform, and the result is an empty list
 * when nothing matches.
 */
using System.Collections.Generic;
using UnityEngine;

public class Utils
{
    public static List<GameObject> FindChildrenWithTag(GameObject parent, string tag)
    {
        List<GameObject> taggedGameObjects = new List<GameObject>();

        Transform[] children = parent.GetComponentsInChildren<Transform>();

        foreach (Transform child in children)
        {
            if (child.CompareTag(tag))
            {
                taggedGameObjects.Add(child.gameObject);
            }
        }

        return taggedGameObjects;
    }
}
