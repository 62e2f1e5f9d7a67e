/*
 * Holds one shared resource set plus a lookup of per-theme resources, with light and dark entries
 * filled in on construction.
 */
using System.Collections.Generic;

namespace BrilaVio.Wpf.Styles;

internal class AvailableThemeResources
{
    public IThemeResources CommonResources { get; set; }
    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = [];

    public AvailableThemeResources()
    {
        CommonResources = new CommonTheme();

        // Add throws on a repeated key, so each theme type can be registered only once.
        ThemesResources.Add(ThemeType.Light, new LightTheme());
        ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }
}
