/*
 * Tests the shooting-curve manager: a loaded solution for each sector, choosing success and fail
 * curves into a PathShootParam, and editing and saving a newbie curve. The constructor adds the
 * manager to a new GameObject, calls SysEnter, then steps SysEnterCo to its end by hand. Every
 * test therefore sees loaded solutions without running frames.
 */
using System.Collections;
using System.IO;
using ShootCurveSpace;
using UnityEngine;
using Xunit;

public class ShootCurveTests : GameTest
{
    private readonly ShootCurveManager mManager;

    public ShootCurveTests()
    {
        mManager = new GameObject("ShootCurve").AddComponent<ShootCurveManager>();
        mManager.SysEnter();
        // The empty body is intended: MoveNext alone advances the coroutine until it ends.
        for (IEnumerator co = mManager.SysEnterCo(); co.MoveNext();)
        {
        }
    }

    [Fact]
    public void ManagerHoldsASolutionForEachSector0To30()
    {
        for (int i = 0; i <= 30; i++)
        {
            ShootSolution solution = mManager.GetSolution(i);
            Assert.True(solution.succShootList.Count > 0 && solution.failShootList.Count > 0);
        }
        // Only sectors 0 to 30 have solutions; 31 and -1 give null.
        Assert.Null(mManager.GetSolution(31));
        Assert.Null(mManager.GetSolution(-1));
    }

    [Fact]
    public void RandShootSolutionFillsBothCurvesForAShotAndADunk()
    {
        PathShootParam shot = new PathShootParam { iSector = 13 };
        // Same sector as the shot; only the mode differs.
        PathShootParam dunk = new PathShootParam { iSector = 13, mShootType = ShootTypeMode.Dunk };
        mManager.RandShootSolution(ref shot);
        mManager.RandShootSolution(ref dunk);

        ShootSolution solution = mManager.GetSolution(13);
        Assert.Equal(solution.succShootList[shot.succIndex].mFinPos, shot.succEndPos);
        // The newbie shoot line (section 1 by default) picks its fail curve from the section file.
        Assert.Equal(0, shot.failIndex);
        // Fail curve 0's final velocity is copied into failEndVec.
        Assert.Equal(solution.failShootList[0].mFinVec, shot.failEndVec);
        Assert.True(shot.succFlyTime > 1f && shot.failFlyTime > 1f);
        // A dunk's sector is moved to 0, so its success fly time comes from sector 0's curves.
        Assert.Equal(0, dunk.iSector);
        Assert.Equal(mManager.GetSolution(0).succShootList[dunk.succIndex].mFlyTime, dunk.succFlyTime);
        // A dunk's fail flight is shorter than 1, while a shot's is longer than 1.
        Assert.True(dunk.succFlyTime > 0f && dunk.failFlyTime < 1f);
    }

    [Fact]
    public void ExplicitSuccessAndFailIndicesAreHonoured()
    {
        PathShootParam shot = new PathShootParam { iSector = 27 };
        // Passing 1 and 1 fixes both indices instead of choosing at random.
        mManager.RandShootSolution(ref shot, 1, 1);

        ShootSolution solution = mManager.GetSolution(27);
        Assert.Equal(1, shot.succIndex);
        Assert.Equal(1, shot.failIndex);
        Assert.Equal(solution.succShootList[1].mFinPos, shot.succEndPos);
        Assert.Equal(solution.failShootList[1].mFinPos, shot.failEndPos);
    }

    [Fact]
    public void NewbieCurveEditedAndSavedReadsBackTheSame()
    {
        Character me = new Character();
        me.mID = 9001;
        CharManager chars = SingletonO<CharManager>.Instance;
        chars.addCharacter(me);
        // The character is registered and made mine so that the newbie component has a character
        // to work with.
        chars.mMyCharID = me.mID;
        ShootCurveNewbie newbie = mManager.gameObject.AddComponent<ShootCurveNewbie>();
        newbie.SysEnter();
        newbie.newbieActive = true;
        newbie.SysUpdate();
        string file = ShootCurveUtil.GetShootResPath(newbie.curSelector, ShootResType.Newbie, false);
        // The file's original bytes are kept so the finally block can restore it after the save
        // overwrites it.
        byte[] data = File.ReadAllBytes(file);
        try
        {
            CurveDataVec curve = newbie.curCurveDataVec;
            float time = curve.time;
            // The edits go straight into the curve object the component holds.
            curve.height += 0.5f;
            curve.finVelocity = new Vector3(0.2f, 1.5f, -0.3f);
            newbie.saveCurCurve = true;
            // This update does the save and clears saveCurCurve, as the first assert checks.
            newbie.SysUpdate();

            // The saved file is read back through the path variant passed true.
            ShootCurveFile saved = (ShootCurveFile)XMLHelper.DeSerializerObjectFromAssert(
                ShootCurveUtil.GetShootResPath(newbie.curSelector, ShootResType.Newbie, true), typeof(ShootCurveFile), LoadDataType.ResourcesType);
            Assert.False(newbie.saveCurCurve);
            Assert.True(curve.time > time);
            Assert.Equal(curve.time, saved.FailList[0].time);
            Assert.Equal(curve.height, saved.FailList[0].height);
            // The final velocity is saved as comma-joined text.
            Assert.Equal("0.2,1.5,-0.3", saved.FailList[0].fin.velocity);
        }
        finally
        {
            File.WriteAllBytes(file, data);
            chars.removeCharacter(me.mID);
        }
    }
}
