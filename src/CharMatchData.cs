using System.Collections.Generic;
using Cmd;
using UnityEngine;

/// <summary>
/// One character's match entry, copied from the server's MapUserData with the position in world
/// units.
/// </summary>
public class CharMatchData
{
    public ulong charid;
    public string name;
    public uint profession;
    public uint level;
    public int roleid;
    public int skin_tone;
    public uint teamid;
    public uint faceid;
    public List<uint> costumeid;
    public Vector3 pos;
    public float fRotate;
    public List<OneAttr> attrs;
    public uint playid;
}
