using UnityEngine;

public class GameObjectUtil
{
    public static readonly GameObjectUtil instance = new GameObjectUtil();

    /// <summary>
    /// The first descendant of parent named name, searched depth first; null if there is none.
    /// Inactive ones count, unlike in MagicControlEx.FindNode: the loading screen's ForceUpdate
    /// button is found hidden and shown on a forced update (LoadingUIManager.InitUI, ForceUpdate).
    /// </summary>
    public GameObject DeepFind(GameObject parent, string name)
    {
        if (parent == null)
            return null;
        Transform root = parent.transform;
        for (int i = 0; i < root.childCount; i++)
        {
            Transform child = root.GetChild(i);
            if (child.name == name)
                return child.gameObject;
            GameObject found = DeepFind(child.gameObject, name);
            if (found != null)
                return found;
        }
        return null;
    }
}
