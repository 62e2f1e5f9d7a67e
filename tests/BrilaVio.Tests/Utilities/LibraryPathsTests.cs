/*
 * Tests how ApplicationData edits the Revit library path table on a UIControlledApplication.
 * Setting a library drops existing entries for the name and its "T4R " variant and adds one "T4B
 * "-prefixed entry. Removing deletes the plain name and both prefixed variants. Unrelated keys
 * survive both operations.
 */
using System.Collections.Generic;
using Autodesk.Revit.UI;
using BrilaVio.Utilities.AppDomainUtils;
using Xunit;

namespace BrilaVio.Tests.Utilities
{
    public class LibraryPathsTests
    {
        [Fact]
        public void SetLibraryPaths_ReplacesOldEntriesWithPrefixedOne()
        {
            UIControlledApplication app = new UIControlledApplication();
            app.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
            {
                { "Lib", "old1" }, { "T4R Lib", "old2" }, { "Other", "o" },
            });

            // Traced: {Lib:old1, T4R Lib:old2, Other:o} becomes {Other:o, T4B Lib:new}, so the old
            // values are discarded rather than kept alongside.
            ApplicationData.SetLibraryPaths(app, "Lib", "new");

            Assert.Equal(new Dictionary<string, string> { { "Other", "o" }, { "T4B Lib", "new" } }, app.ControlledApplication.GetLibraryPaths());
        }

        [Fact]
        public void RemoveFromLibraryPath_RemovesAllThreeKeys()
        {
            UIControlledApplication app = new UIControlledApplication();
            app.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
            {
                { "Lib", "a" }, { "T4B Lib", "b" }, { "T4R Lib", "c" }, { "Other", "o" },
            });

            // "Lib", "T4B Lib" and "T4R Lib" all go, while "Other" is untouched.
            ApplicationData.RemoveFromLibraryPath(app, "Lib");

            Assert.Equal(new Dictionary<string, string> { { "Other", "o" } }, app.ControlledApplication.GetLibraryPaths());
        }
    }
}
