/*
 * Lazy singleton holder: Instance creates the single object on first access and returns that same
 * object afterward.
 */
using UnityEngine;

public class NetAutoConnect
{
    private static NetAutoConnect instance;

    private NetAutoConnect()
    {
    }

    public static NetAutoConnect Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new NetAutoConnect();
            }
            return instance;
        }
    }
}
