/*
 * Checks the fixed entries that AdditionalCalculatedParamInfoUtils builds and the string checks
 * that recognise them. Each factory gives a constant uid and caption. The shared-parameter
 * ParameterInfo repeats the uid and name of its ParamInfo twin, with no storage type and the
 * Virtual flag. The sort mark is a read-only integer shared parameter. The three Is checks compare
 * a uid by exact, case-sensitive text, so each matches only its own uid.
 */
using Autodesk.Revit.DB;
using BrilaVio.BimCore.Enums;
using BrilaVio.BimCore.Models.Parameters;
using BrilaVio.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using Xunit;

namespace BrilaVio.Tests.Revit.Extentions
{
    [Collection("AppDomain")]
    public class AdditionalCalculatedParamInfoUtilsTests
    {
        [Fact]
        public void Factories_GiveFixedUidsAndTableCaptions()
        {
            ParamInfo byConfig = AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo();
            ParamInfo shared = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParamInfo();
            ParameterInfo sharedParameter = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParameterInfo();
            ParamInfo sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();

            Assert.Equal(("6D0E0173-3C21-4896-B996-9FB0F8EF743B", "<Select Predefined Configuration with Parameter>"), (byConfig.Uid, byConfig.Name));
            Assert.Equal(("9F2B2CB6-2F4E-4915-B0DB-F47B31083911", "<Create New Shared Parameter>"), (shared.Uid, shared.Name));
            Assert.Equal((shared.Uid, shared.Name, StorageType.None, true), (sharedParameter.Uid, sharedParameter.Name, sharedParameter.StorageType, sharedParameter.Virtual));
            Assert.Equal(("954C61B0-1066-4FE2-89EE-4832D32C8857", "Sort Mark Number", ParameterSource.SharedParameter, StorageType.Integer, true),
                (sortMark.Uid, sortMark.Name, sortMark.Source, sortMark.ParamStorageType, sortMark.IsReadOnly));
        }

        /// <summary>
        /// The lowercase row shows that the same uid in another case matches nothing. The null row
        /// shows that a null uid gives false for every check instead of throwing, which works
        /// because extension methods are static calls.
        /// </summary>
        [Theory]
        [InlineData("6D0E0173-3C21-4896-B996-9FB0F8EF743B", true, false, false)]
        [InlineData("9F2B2CB6-2F4E-4915-B0DB-F47B31083911", false, true, false)]
        [InlineData("954C61B0-1066-4FE2-89EE-4832D32C8857", false, false, true)]
        [InlineData("6d0e0173-3c21-4896-b996-9fb0f8ef743b", false, false, false)]
        [InlineData(null, false, false, false)]
        public void IsChecks_MatchUidExactly(string uid, bool byConfig, bool createShared, bool sortMark)
        {
            Assert.Equal(byConfig, uid.IsByConfigParam());
            Assert.Equal(createShared, uid.IsCreateSharedParamGuid());
            Assert.Equal(sortMark, uid.IsCalculatedSortMarkParamGuid());
        }
    }
}
