/*
 * Holds the current tutorial section's settings as a shared singleton. LoadNewSectionData copies
 * one config row into the fields, turning numeric flags into bools and text cells into pairs and
 * dictionaries through NewBieTinyUtil. GetDunkProb then hands out the dunk dictionary for a
 * distance type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Tutorial section settings loaded from the newbie config table
/// </summary>
public class BridgeNewbieData : SingletonO<BridgeNewbieData>
{
    public uint newbieId;
    public bool bShowReboundArea;
    public bool bFixedDefenceArea;
    public int nShootLineSection;
    public KeyValuePair<float, float> CollisionProb;
    private Dictionary<int, float> goalUnderDunkProb;
    private Dictionary<int, float> closeDunkProb;
    private Dictionary<int, float> dirveInDunkProb;

    public bool bNeedPivotShoot;
    public bool bShouldCloseUpShoot;

    public void LoadNewSectionData(uint sectionId)
    {
        // newbieId starts at 0, so a request for section 0 returns here before any lookup, and
        // reloading the current section keeps every field.
        if (sectionId == newbieId)
            return;
        NewbieBase newbieCell = TableMgrSys.Instance.GetNewbieConfig(sectionId);
		// A missing row leaves all fields from the previous section in place.
		if (newbieCell == null)
			return;
        newbieId = newbieCell.newbieId;
        bShowReboundArea = newbieCell.bShowReboundArea == 1 ? true : false;
        bFixedDefenceArea = newbieCell.bFixedDefenceArea == 1 ? true : false;
        nShootLineSection = newbieCell.ShootLineSection;
        CollisionProb = NewBieTinyUtil.ParseFloatConfigCell(newbieCell.CollisionProb);
        goalUnderDunkProb = NewBieTinyUtil.ParseNewbieConfigProbs(newbieCell.GoalUnderDunkProb);
        closeDunkProb = NewBieTinyUtil.ParseNewbieConfigProbs(newbieCell.CloseDunkProb);
        dirveInDunkProb = NewBieTinyUtil.ParseNewbieConfigProbs(newbieCell.DirveInDunkProb);
        // Unlike the two flags above, which are true for 1, this and bShouldCloseUpShoot are true
        // only when the config value is 0.
        bNeedPivotShoot = newbieCell.bNeedPivotShoot == 0;

        bShouldCloseUpShoot = newbieCell.bShouldCloseUpShoot == 0;
    }

    /// <summary>
    /// Returns the stored dictionary itself, so changes a caller makes show up in later calls. It
    /// gives null for None, for unlisted types, and before any section loads.
    /// </summary>
    public Dictionary<int, float> GetDunkProb ( DunkDisType type )
    {
        switch ( type )
        {
            case DunkDisType.Dirvein:
                return dirveInDunkProb;
            case DunkDisType.Close:
                return closeDunkProb;
            case DunkDisType.GoalUnder:
                return goalUnderDunkProb;
            case DunkDisType.None:
                return null;
        }
        return null;
    }
}

public static class NewBieTinyUtil
{
    /// <summary>
    /// Splits on '#' and parses each piece as "key,value", so "1,0.5#3,0.2" gives {1: 0.5, 3: 0.2}.
    /// A bad piece becomes (0, 0), so an empty string gives {0: 0}. Add throws when two pieces
    /// share a key, including two bad pieces.
    /// </summary>
    public static Dictionary<int, float> ParseNewbieConfigProbs(string probs)
    {
        Dictionary<int, float> tmpDict = new Dictionary<int, float>();
        string[] probCells = probs.Split('#');
        foreach (var itcell in probCells)
        {
            KeyValuePair<int, float> newkv = ParseConfigCell(itcell);
            tmpDict.Add(newkv.Key, newkv.Value);
        }
        return tmpDict;
    }

    /// <summary>
    /// Parses the first two comma parts, so "0.3, 0.7" gives (0.3, 0.7). Any failure, such as a
    /// missing second part, yields (0, 0).
    /// </summary>
    public static KeyValuePair<float, float> ParseFloatConfigCell(string celldata)
    {
        try
        {
            string[] keyvalues = celldata.Split(',');
            return new KeyValuePair<float, float>(float.Parse(keyvalues[0].Trim()), float.Parse(keyvalues[1].Trim()));
        }
        catch (Exception)
        {
        }
        return new KeyValuePair<float, float>(0, 0);
    }

    /// <summary>
    /// The key must parse as an int, so "1.5,0.2" falls back to (0, 0).
    /// </summary>
    public static KeyValuePair<int, float> ParseConfigCell(string celldata)
    {
        try
        {
            string[] keyvalues = celldata.Split(',');
            return new KeyValuePair<int, float>(int.Parse(keyvalues[0].Trim()), float.Parse(keyvalues[1].Trim()));
        }
        catch (Exception)
        {
        }
        return new KeyValuePair<int, float>(0, 0);
    }
}
