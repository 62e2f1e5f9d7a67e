/*
 * Supplies fixed uid strings and factory methods that build parameter descriptors for three
 * special entries: a predefined-configuration choice, a create-new-shared-parameter item and a
 * read-only integer sort mark number. Captions come from translation lookups with English
 * fallbacks. The extension methods compare a uid with these strings, so callers can tell the
 * special entries apart from real parameters.
 */
namespace BrilaVio.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses
{
    using BrilaVio.BimCore.Enums;
    using BrilaVio.BimCore.Models.Parameters;
    using BrilaVio.ElementExtentions;
    using BrilaVio.Revit.Extentions.Utilities;
    using Autodesk.Revit.DB;

    public static class AdditionalCalculatedParamInfoUtils
    {
        public static string ByConfigParamGuid = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";

        public static string CreateSharedParamGuid = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";

        public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";

        public static ParamInfo ConstructByConfigurationParamInfo()
        {
            return new ParamInfo(
                ByConfigParamGuid,
                TranslationUtilities.GetText("globalCaptionParameterByConfiguration", "<Select Predefined Configuration with Parameter>"));
        }

        public static ParamInfo ConstructCreateSharedParamParamInfo()
        {
            return new ParamInfo(
                CreateSharedParamGuid,
                TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"));
        }

        /// <summary>
        /// Uses the same uid and caption key as ConstructCreateSharedParamParamInfo, but returns a
        /// ParameterInfo marked Virtual with no storage type.
        /// </summary>
        public static ParameterInfo ConstructCreateSharedParamParameterInfo()
        {
            return new ParameterInfo(TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"), StorageType.None)
            {
                Virtual = true,
                Uid = CreateSharedParamGuid,
            };
        }

        /// <summary>
        /// Built with an object initializer so the integer storage type and read-only flag can be
        /// set along with the uid and name.
        /// </summary>
        public static ParamInfo ConstructSortMarkNumberParameterData()
        {
            return new ParamInfo
            {
                Uid = CalculatedSortMarkParamGuid,
                Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber", "Sort Mark Number"),
                Source = ParameterSource.SharedParameter,
                ParamStorageType = StorageType.Integer,
                IsReadOnly = true,
            };
        }

        /// <summary>
        /// Plain string equality is case-sensitive, so a lowercase form of the same GUID gives
        /// false, and so does null.
        /// </summary>
        public static bool IsByConfigParam(this string uid)
        {
            return uid == ByConfigParamGuid;
        }

        public static bool IsCreateSharedParamGuid(this string uid)
        {
            return uid == CreateSharedParamGuid;
        }

        public static bool IsCalculatedSortMarkParamGuid(this string uid)
        {
            return uid == CalculatedSortMarkParamGuid;
        }
    }
}
