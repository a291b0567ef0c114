/*
 * Orders clusters so the ones with the most pending work come first: more immediate bakes, then
 * visible before hidden, then more dirty adds plus removes, then more dirty updates.
 */
using System.Collections.Generic;

namespace DigitalOpus.MB.Lod
{
    public class MB2_LODClusterComparer : IComparer<LODCluster>
    {
        int IComparer<LODCluster>.Compare(LODCluster a, LODCluster b)
        {
            // Subtracting a from b sorts larger counts first; for example, a=3 and b=1 gives -2,
            // so a goes ahead.
            int c = b.NumBakeImmediately() - a.NumBakeImmediately();
            if (c != 0)
            {
                return c;
            }
            int vis = 0;
            // A visible cluster sorts before a hidden one.
            if (a.IsVisible() && !b.IsVisible())
                vis = -1;
            else if (a.IsVisible() == b.IsVisible())
                vis = 0;
            else
                vis = 1;
            if (vis != 0)
            {
                return vis;
            }
            int k = b.NumDirtyAdd() + b.NumDirtyRemove() - a.NumDirtyAdd() - a.NumDirtyRemove();
            if (k != 0)
            {
                return k;
            }
            int l = b.NumDirtyUpdate() - a.NumDirtyUpdate();
            return l;
        }
    }
}
