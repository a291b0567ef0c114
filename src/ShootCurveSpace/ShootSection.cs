/*
 * Keeps the section file's areas as a list of Area elements. AddNewArea finds the area by id,
 * creates it when absent, and then lets AreaAttr append the indices to the section.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ShootCurveSpace
{
    /// <summary>
    /// The section file: the selector sections of every shot area.
    /// </summary>
    [XmlRoot("ShootSection")]
    public class ShootSection
    {
        [XmlElement("Area")] public List<AreaAttr> Areas = new List<AreaAttr>();

        public AreaAttr GetSection(int area)
        {
            // Null when no area has the id; with repeated ids the first one wins.
            return Areas.Find(a => a.id == area);
        }

        public void AddNewArea(int area, int section, int[] curves)
        {
            AreaAttr attr = GetSection(area);
            if (attr == null)
            {
                attr = new AreaAttr();
                attr.id = area;
                Areas.Add(attr);
            }
            attr.AddCurves(section, curves);
        }
    }
}
