/*
 * Checks that a new AvailableThemeResources sets up common resources and registers exactly a light
 * and a dark theme.
 */
using BrilaVio.Wpf.Styles;
using Xunit;

namespace BrilaVio.Tests.Wpf.Styles
{
    public class AvailableThemeResourcesTests
    {
        [Fact]
        public void Constructor_RegistersTheCommonLightAndDarkThemes()
        {
            var themes = new AvailableThemeResources();

            Assert.IsType<CommonTheme>(themes.CommonResources);
            // The exact count means no theme beyond Light and Dark may be registered.
            Assert.Equal(2, themes.ThemesResources.Count);
            Assert.IsType<LightTheme>(themes.ThemesResources[ThemeType.Light]);
            Assert.IsType<DarkTheme>(themes.ThemesResources[ThemeType.Dark]);
        }
    }
}
