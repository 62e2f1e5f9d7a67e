/*
 * Checks that Preloader.Load brings the styles and controls assemblies into the current AppDomain,
 * matched by simple assembly name.
 */
using System;
using System.Linq;
using BrilaVio.Wpf.Preload;
using Xunit;

namespace BrilaVio.Tests.Wpf.Preload
{
    public class PreloaderTests
    {
        [Fact]
        public void Load_LoadsTheStylesAndControlsLibraries()
        {
            Preloader.Load();

            string[] loaded = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name).ToArray();
            Assert.Contains("BrilaVio.Wpf.Styles", loaded);
            Assert.Contains("BrilaVio.Wpf.Controls", loaded);
        }
    }
}
