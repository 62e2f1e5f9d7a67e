namespace BrilaVio.Wpf.Styles;

/// <summary>
/// Creating an instance loads the BrilaVio.Wpf.Styles assembly, so XAML that names it resolves.
/// </summary>
public class WpfStylesPreload
{
}
