/*
 * Checks Smart Details tab tags and language-specific images, the cripple settings copy
 * constructor, and the type-info equality check. The image language is fixed when a tab is built,
 * so one tab is built before and one after setting German.
 */
using System;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening;
using BrilaVio.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using BrilaVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using BrilaVio.Utilities.AppDomainUtils;
using Xunit;

namespace BrilaVio.Tests.Revit.FramingExtensions4D
{
    /// <summary>
    /// The Smart Details tabs read the desired language from the AppDomain, so these run in the
    /// AppDomain collection and reset it.
    /// </summary>
    [Collection("AppDomain")]
    public class SmartDetailsAndDataClassesTests : IDisposable
    {
        private const string Tabs = @"pack://application:,,,/BrilaVio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\";

        public void Dispose()
        {
            // xUnit disposes the class after each test, so the desired language never leaks into
            // later tests.
            AppDomain.CurrentDomain.SetData(ConfigAppDomain.DesiredLanguageDomainKey, null);
        }

        [Fact]
        public void SmartDetailsTabs_TakeTheirTagAndLocalizedImage()
        {
            // Built before any language is set, so it gets the EN picture; the side tab built
            // after SetDesiredLanguage gets DE.
            var end = new PointEndFacesTab(null, null, null, null);
            ConfigAppDomain.SetDesiredLanguage("de");
            var side = new PointSideFacesTab(null, null, null, null);

            Assert.Equal("PointEndFacesTab", end.TAG);
            Assert.Equal(Tabs + "PointEndFacesTree_Tab1_2D_EN.png", end.TabInnerImage);
            Assert.Equal("PointSideFacesTab", side.TAG);
            Assert.Equal(Tabs + "PointSideFacesTree_Tab1_2D_DE.png", side.TabInnerImage);
        }

        [Fact]
        public void JoinedCrippleSettings_CopiesItsBaseSettings()
        {
            var source = new TopCrippleSettings { Spacing = 0.4 };

            var joined = new JoinedCrippleSettings(source);

            Assert.Equal(0.4, joined.Spacing);
            // Fields not set on the source keep their defaults: zero offset and no virtual header
            // placing.
            Assert.Equal(0, joined.StartOffset);
            Assert.False(joined.TopCripplesPlacingByVirtualHeader);
        }

        [Fact]
        public void IsEqaulTo_MatchesNameFamilyAndUidOnly()
        {
            // Equality in the cases below follows family, type name and UID only: a different
            // Width still matches, while matching numbers with another UID does not.
            var info = new OriginalTypeInfoNotFoundInCurrentProject("F", "T", "U", 1, 2);

            Assert.True(info.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "F", TypeName = "T", TypeUID = "U", Width = 9 }));
            Assert.False(info.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "F", TypeName = "T", TypeUID = "X", Width = 1, Depth = 2 }));
            Assert.True(info.IsEqaulTo(new SerializedType { TypeFamilyName = "F", TypeName = "T", TypeUID = "U" }));
            Assert.False(info.IsEqaulTo(new SerializedType { TypeFamilyName = "G", TypeName = "T", TypeUID = "U" }));
            // A null argument yields false rather than an exception.
            Assert.False(info.IsEqaulTo((CommonTypeInfoBase)null));
        }
    }
}
