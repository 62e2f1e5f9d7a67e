using System.Linq;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using BrilaVio.Tests.Utilities;
using BrilaVio.Utilities.AppDomainUtils;
using Xunit;

namespace BrilaVio.Tests.Revit.FramingExtensions4D
{
    /// <summary>
    /// The Smart Assemblies command saves its settings with ApplicationData.SerializeXml and reads them back.
    /// </summary>
    [Collection("AppDomain")]
    public class SmartAssembliesSettingsPersistenceTests : AppDomainFixture
    {
        [Fact]
        public void Settings_RoundTripWithTheirSections()
        {
            var settings = new SmartAssembliesSettingsVM { JoinStandartCuts = true };
            settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
            settings.MainElementPriorities.Priorities[0].IsSelected = false;
            settings.DimesnionPrioritys.Priority[1].IsSelected = true;

            ApplicationData.SerializeXml(settings, "SmartAssembliesSettings.xml");
            var read = (SmartAssembliesSettingsVM)ApplicationData.DeserializeXml(typeof(SmartAssembliesSettingsVM), "SmartAssembliesSettings.xml");

            Assert.True(read.JoinStandartCuts);
            Assert.True(read.MainElementSplitOnEquality.SplitDimensionsOnEquality);
            // Saved lists replace the defaults: Front stays off, one item of each list is read back once.
            Assert.False(read.MainElementPriorities.Front());
            Assert.Equal(3, read.MainElementPriorities.Priorities.Count);
            Assert.Equal(settings.DimesnionPrioritys.Priority[1].Item, read.DimesnionPrioritys.Priority.Single(x => x.IsSelected).Item);
        }
    }
}
