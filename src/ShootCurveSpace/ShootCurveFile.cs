/*
 * Serializes one shot area's curves as XML, a Success and a Fail list of Curve elements, and turns
 * them into a ShootSolution for play. ParseToShootSolution keeps each list's order, so a curve's
 * index in FailList is its index in failShootList, which is the index the selector sections store.
 * The + operator concatenates two files' lists and keeps duplicates.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ShootCurveSpace
{
    /// <summary>
    /// The success and fail curves of one shot area.
    /// </summary>
    [XmlRoot("ShootCurveFile")]
    public class ShootCurveFile
    {
        [XmlArray("Success"), XmlArrayItem("Curve")] public List<CurveData> SuccessList = new List<CurveData>();
        [XmlArray("Fail"), XmlArrayItem("Curve")] public List<CurveData> FailList = new List<CurveData>();

        public ShootSolution ParseToShootSolution()
        {
            ShootSolution solution = new ShootSolution();
            for (int i = 0; i < SuccessList.Count; i++)
            {
                // Success curves are parsed with false and fail curves with true; that flag is the
                // only difference between the two loops.
                solution.succShootList.Add(SuccessList[i].ParseToShootData(false));
            }
            for (int i = 0; i < FailList.Count; i++)
            {
                solution.failShootList.Add(FailList[i].ParseToShootData(true));
            }
            return solution;
        }

        /// <summary>
        /// The curves of a followed by those of b.
        /// </summary>
        public static ShootCurveFile operator +(ShootCurveFile a, ShootCurveFile b)
        {
            // A new file is built, so the lists of a and b are left as they were.
            ShootCurveFile file = new ShootCurveFile();
            file.SuccessList.AddRange(a.SuccessList);
            file.SuccessList.AddRange(b.SuccessList);
            file.FailList.AddRange(a.FailList);
            file.FailList.AddRange(b.FailList);
            return file;
        }
    }
}
