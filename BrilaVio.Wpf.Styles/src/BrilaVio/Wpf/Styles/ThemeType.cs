namespace BrilaVio.Wpf.Styles;

/// <summary>
/// The colour themes a window can be shown in.
/// </summary>
public enum ThemeType
{
    Light,
    Dark
}
