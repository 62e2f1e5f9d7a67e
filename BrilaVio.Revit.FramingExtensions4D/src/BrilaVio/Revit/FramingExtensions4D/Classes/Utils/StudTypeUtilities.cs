using Autodesk.Revit.DB.Structure;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using BrilaVio.Revit.FramingExtensions4D.Classes.Mark;

namespace BrilaVio.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Display names of stud types.
    /// </summary>
    public static class StudTypeUtilities
    {
        /// <summary>
        /// Localized name of the stud type, "enumStudType" + its name; for steel the steel name
        /// (key + "Steel") is preferred where the string table has one. Returns "" when the table has
        /// no name. The configuration type and tabTag name the asking tab and do not change the name.
        /// </summary>
        public static string GetEnumName(StudType st, ConfigurationType ct, StructuralMaterialType mt, string tabTag)
        {
            string key = "enumStudType" + st;
            string name = "";
            if (mt == StructuralMaterialType.Steel)
            {
                name = FramingLocalizationUtils.GetString(key + "Steel", "");
            }
            if (string.IsNullOrEmpty(name))
            {
                name = FramingLocalizationUtils.GetString(key, "");
            }
            return name;
        }
    }
}
