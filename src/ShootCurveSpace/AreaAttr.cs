/*
 * Holds, for one shot area of the XML section file, the fail-curve indices of each section id.
 * GetCurves reads a section's indices and AddCurves appends to them, creating the section entry on
 * first use. ShootSection.AddNewArea feeds AddCurves, and ShootSolution.GetRandomCurveIndex pools
 * what GetCurves returns.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ShootCurveSpace
{
    /// <summary>
    /// One shot area of the section file: for each section, the indices of its fail curves.
    /// </summary>
    public class AreaAttr
    {
        public class SectionAttr
        {
            [XmlAttribute] public int id;
            [XmlAttribute] public int[] curves = new int[0];
        }

        [XmlAttribute] public int id;
        [XmlElement("Section")] public List<SectionAttr> Sections = new List<SectionAttr>();

        public int[] GetCurves(int section)
        {
            SectionAttr attr = Sections.Find(s => s.id == section);
            // An unknown section gives a new empty array, never null.
            return attr == null ? new int[0] : attr.curves;
        }

        public void AddCurves(int section, int[] curves)
        {
            SectionAttr attr = Sections.Find(s => s.id == section);
            if (attr == null)
            {
                attr = new SectionAttr();
                attr.id = section;
                Sections.Add(attr);
            }
            // Appends rather than replaces, so duplicates stay: [1,2] plus [2] gives [1,2,2].
            List<int> all = new List<int>(attr.curves);
            all.AddRange(curves);
            attr.curves = all.ToArray();
        }
    }
}
