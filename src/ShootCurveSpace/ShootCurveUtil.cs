/*
 * Builds the resource and file paths of the shot-curve XML files, converts vectors to and from
 * comma text, and writes section and curve files through XMLHelper. Vectors are written and read
 * with the invariant culture, so a decimal point never turns into a comma under another locale.
 * Paths for loading carry no extension, as Resources.Load expects. Paths for saving add
 * Application.dataPath, Resources and .xml.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace ShootCurveSpace
{
    public static class ShootCurveUtil
    {
        public static string ShootSectionPath
        {
            get { return "ShootSet/section"; }
        }

        /// <summary>
        /// ShootSet/&lt;type&gt;/shoot_&lt;index&gt;: relative to Resources for loading, or the file
        /// path under Application.dataPath for saving.
        /// </summary>
        public static string GetShootResPath(int index, ShootResType type, bool bResources)
        {
            // The enum is written by its member name, so index 3 gives ShootSet/<name>/shoot_3.
            string path = "ShootSet/" + type + "/shoot_" + index;
            return bResources ? path : Application.dataPath + "/Resources/" + path + ".xml";
        }

        public static string ConvertVecToString(Vector3 vec)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", vec.x, vec.y, vec.z);
        }

        public static Vector3 ConvertStringToVec(string str)
        {
            // Needs at least three comma parts: extra parts are ignored, fewer throw
            // IndexOutOfRangeException, and non-numbers throw FormatException.
            string[] parts = str.Split(',');
            return new Vector3(float.Parse(parts[0], CultureInfo.InvariantCulture),
                float.Parse(parts[1], CultureInfo.InvariantCulture),
                float.Parse(parts[2], CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A Section from its name or number in the curve table.
        /// </summary>
        public static Section ConvertXMLConfigToSection(string section)
        {
            // Enum.Parse is case-sensitive and also takes a number, even one no member has; any
            // other text throws ArgumentException.
            return (Section)Enum.Parse(typeof(Section), section);
        }

        public static void ConvertSectionToNewFile(ShootSection section)
        {
            XMLHelper.SerializerObject(Application.dataPath + "/Resources/" + ShootSectionPath + ".xml", section);
        }

        public static void ConvertShootCurveFileToNewFile(ShootCurveFile file, string path)
        {
            XMLHelper.SerializerObject(path, file);
        }
    }
}
