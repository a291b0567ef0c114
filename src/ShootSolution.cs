using System.Collections.Generic;
using ShootCurveSpace;
using UnityEngine;

/// <summary>
/// The success and fail curves of one shot area. The selector sections group the fail curves by
/// the newbie shoot-line section that picks among them.
/// </summary>
public class ShootSolution
{
    public List<ShootData> succShootList = new List<ShootData>();
    public List<ShootData> failShootList = new List<ShootData>();

    private List<AreaAttr> mSelectors = new List<AreaAttr>();

    public void AddSelectorSection(AreaAttr area)
    {
        mSelectors.Add(area);
    }

    /// <summary>
    /// A random fail curve of the section; any fail curve when the section has none.
    /// </summary>
    public int GetRandomCurveIndex(int section)
    {
        List<int> curves = new List<int>();
        for (int i = 0; i < mSelectors.Count; i++)
        {
            curves.AddRange(mSelectors[i].GetCurves(section));
        }
        if (curves.Count > 0)
        {
            return curves[Random.Range(0, curves.Count)];
        }
        return Random.Range(0, failShootList.Count);
    }
}
