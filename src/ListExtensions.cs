using UnityEngine;
using System.Collections.Generic;

public static class ListExtensions
{
    /// <summary>
    /// Removes a random element from the list and returns it.
    /// </summary>
    public static T RemoveRandom<T>(this List<T> list)
    {
        int index = Random.Range(0, list.Count);
        T item = list[index];
        list.RemoveAt(index);
        return item;
    }
}
