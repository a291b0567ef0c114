/*
 * Extension helpers: FindNode passes the search on to MagicControlEx.FindNode, and IsNullOrEmpty
 * treats a null collection the same as one with no items.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Ghost.Extensions
{
    public static class GameObjectAndCollectionExtensions
    {
        public static Transform FindNode(this GameObject obj, string strNodeName)
        {
            return MagicControlEx.FindNode(obj, strNodeName);
        }

        public static bool IsNullOrEmpty<T>(this ICollection<T> collection)
        {
            return collection == null || collection.Count == 0;
        }
    }
}
