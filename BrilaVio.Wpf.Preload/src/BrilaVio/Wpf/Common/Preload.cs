namespace BrilaVio.Wpf.Common;

/// <summary>
/// Creating an instance loads the assembly holding BrilaVio.Wpf.Common, so XAML that names it resolves.
/// </summary>
public class Preload
{
}
