namespace BrilaVio.Wpf.Extensions;

/// <summary>
/// Creating an instance loads the assembly holding BrilaVio.Wpf.Extensions, so XAML that names it resolves.
/// </summary>
public class WpfStylesPreload
{
}
