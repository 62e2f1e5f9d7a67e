namespace BrilaVio.Wpf.Styles;

/// <summary>
/// One set of style resources: the common set shared by every theme, or the set of one ThemeType.
/// </summary>
public interface IThemeResources
{
}
