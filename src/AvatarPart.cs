/*
 * Tracks one avatar part slot, holding a loaded part and a default part, each with its id and
 * GameObject. The destroy methods reset those ids to INVALID_ID and unload whichever objects are
 * present.
 */
using UnityEngine;

public class AvatarPart
{
    public int avatarId;
    public int defaultId;

    public GameObject avatarPart;
    public GameObject defaultPart;

    public CAvatarPartType partType;

    public static bool IsValidID(int id)
    {
        // Zero equals INVALID_ID, so any other value, negatives included, counts as valid.
        return id != 0;
    }

    public void  DestroyAvatarPart()
    {
        avatarId = CAvatarPreEdit.INVALID_ID;

        if (avatarPart != null)
        {
            ResourceManager.Instance.UnLoad(avatarPart, false);
            avatarPart = null;
        }
    }

    public void DestroyDefaultAvatarPart()
    {
        defaultId = CAvatarPreEdit.INVALID_ID;

        if (defaultPart != null)
        {
            ResourceManager.Instance.UnLoad(defaultPart, false);
            defaultPart = null;
        }
    }

    public void DestroyPart()
    {
        DestroyAvatarPart();
        DestroyDefaultAvatarPart();
    }
}
